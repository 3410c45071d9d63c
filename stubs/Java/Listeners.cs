// Stand-in for the LorroZa Java SDK's listener interfaces (com.lorroza.sdk.listeners), an ad service
// these machines lack. The SDK stand-in calls their methods by name through the AndroidJavaProxy.
namespace com.lorroza.sdk.listeners
{
    /// <summary>onLoaded, onFailed(error), onShowed, onClicked.</summary>
    public interface AMBannerListener
    {
    }

    /// <summary>onLoaded, onFailed(error), onShowed, onClosed, onClicked.</summary>
    public interface AMListener
    {
    }

    /// <summary>As AMListener, with onLoaded(currency, amount) and onCompleted(currency, amount).</summary>
    public interface AMRewardedListener
    {
    }
}

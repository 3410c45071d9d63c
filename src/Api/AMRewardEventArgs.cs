/*
 * Reward data for completion events; Currency and Amount stay unparsed strings.
 */
using System;

namespace LorroZa.Api
{
    public class AMRewardEventArgs : EventArgs
    {
        public string Currency { get; set; }
        public string Amount { get; set; }
    }
}

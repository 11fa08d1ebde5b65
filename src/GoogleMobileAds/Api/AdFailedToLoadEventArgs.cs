/*
 * Event data for a failed ad load, carrying a text message for handlers.
 */
namespace GoogleMobileAds.Api
{
    using System;


        public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}

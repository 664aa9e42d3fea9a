/*
 * Pairs a ten-value feed enum with a class of six string constants. The constants do not follow
 * the enum one to one: FeedTypes.MainFeed goes with FeedType.Main, and several enum members have
 * no string at all.
 */
using System;
namespace Ditty.Common.Enums
{
    public enum FeedType
    {	
        Public, // no_user
        Private, // no_user
        Likes, //no_user
        Main, // no_user
        OtherUser, // user
        Activity, // no_user
        Default, // no_user
        DiscoverySearch, // no_user
        Single,
        NoUser
    }

    /// <summary>
    /// OtherUser, Default, DiscoverySearch and Single have no constant here, and only MainFeed is
    /// camel-cased.
    /// </summary>
    public static class FeedTypes
    {
        public const string MainFeed = "mainFeed";
        public const string Public = "public";
        public const string Private = "private";
        public const string Likes = "likes";
        public const string Activity = "activity";
        public const string NoUser = "no_user";
    }
}

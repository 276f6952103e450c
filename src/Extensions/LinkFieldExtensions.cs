/*
 * Turns a link field into a URL string based on its stored link type, compared case-insensitively.
 */
using System;
using Sitecore.Data.Fields;
using Sitecore.Resources.Media;
using Sitecore.Data.Items;

namespace Branerex.Extensions
{
    public static class LinkFieldExtensions
    {
        public static string LinkUrl(this LinkField lf)
        {
            switch (lf.LinkType.ToLower())
            {
                case "internal":
                    // Internal and media links resolve through their target item, and a missing
                    // target gives an empty string.
                    return lf.TargetItem == null ? String.Empty : Sitecore.Links.LinkManager.GetItemUrl(lf.TargetItem);
                case "media":
                    return lf.TargetItem == null ? string.Empty : MediaManager.GetMediaUrl((MediaItem)lf.TargetItem);
                case "external":
                    return lf.Url;
                case "anchor":
                    // For example, an anchor of "top" yields "#top".
                    return String.IsNullOrEmpty(lf.Anchor) ? string.Empty : "#" + lf.Anchor;
                case "mailto":
                    return lf.Url;
                case "javascript":
                    return lf.Url;
                // Mailto, javascript, external and unknown types return the stored URL unchanged.
                default:
                    return lf.Url;
            }
        }
    }
}

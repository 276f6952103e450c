// A plain stand-in for Sitecore, the host CMS: what src/ calls, over the items of an XML file.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Sitecore.Data.Fields;
using Sitecore.Data.Items;
using Sitecore.Globalization;

namespace Sitecore
{
    public static class Context
    {
        public static Data.Database Database { get; set; }
    }
}

namespace Sitecore.Globalization
{
    public class Language
    {
        public string Name { get; private set; }

        public static Language Parse(string name) => new Language { Name = name };
    }
}

namespace Sitecore.Data
{
    public class Database
    {
        private readonly XElement items;

        /// <summary>
        /// Sitecore's Database constructor takes a database name; this stub instead loads every
        /// item from the XML file at the given path.
        /// </summary>
        public Database(string path)
        {
            items = XElement.Load(path);
        }

        /// <summary>
        /// An item here matches only when its language attribute equals the language name exactly
        /// and its id or path attribute equals the given string; no item gives null.
        /// </summary>
        public Item GetItem(string itemId, Language language)
        {
            var element = items.Elements().FirstOrDefault(e => (string)e.Attribute("language") == language.Name
                && ((string)e.Attribute("id") == itemId || (string)e.Attribute("path") == itemId));
            return element == null ? null : new Item(this, language, element);
        }
    }
}

namespace Sitecore.Data.Items
{
    public class Item
    {
        public Item(Database database, Language language, XElement element)
        {
            Database = database;
            Language = language;
            Path = (string)element.Attribute("path");
            Fields = new FieldCollection();
            foreach (var f in element.Elements("field"))
                Fields.Add((string)f.Attribute("name"), Field.Create(this, f));
        }

        public Database Database { get; }
        public Language Language { get; }
        public string Path { get; }
        public FieldCollection Fields { get; }
    }

    public class FieldCollection : Dictionary<string, Field>
    {
        public new Field this[string name] => ContainsKey(name) ? base[name] : null;
    }

    public class MediaItem
    {
        public string Path { get; private set; }

        public static implicit operator MediaItem(Item item) => new MediaItem { Path = item.Path };
    }
}

namespace Sitecore.Data.Fields
{
    public class Field
    {
        public Item Item { get; private set; }
        public string Value { get; private set; }

        public static Field Create(Item item, XElement element)
        {
            var type = (string)element.Attribute("type");
            var field = type == "General Link" ? new LinkField() : type == "Image" ? new ImageField() : type == "Checkbox" ? new CheckboxField() : new Field();
            field.Item = item;
            field.Value = element.HasElements ? string.Concat(element.Elements()) : element.Value;
            return field;
        }
    }

    public class CustomField : Field
    {
        protected string GetAttribute(string name) => (string)XElement.Parse(Value).Attribute(name) ?? string.Empty;

        protected Item GetItem(string attribute) => Item.Database.GetItem(GetAttribute(attribute), Item.Language);
    }

    public class LinkField : CustomField
    {
        public string LinkType => GetAttribute("linktype");
        public string Url => GetAttribute("url");
        public string Anchor => GetAttribute("anchor");
        public string Text => GetAttribute("text");
        public Item TargetItem => GetItem("id");
    }

    public class ImageField : CustomField
    {
        public Item MediaItem => GetItem("mediaid");
    }

    public class CheckboxField : CustomField
    {
        public bool Checked => Value == "1";
    }

    public static class FieldTypeManager
    {
        public static CustomField GetField(Field field) => field as CustomField;
    }
}

namespace Sitecore.Links
{
    public static class LinkManager
    {
        /// <summary>
        /// This stub cuts a fixed content-root prefix from the item path, whereas Sitecore's
        /// LinkManager builds the URL through its configured link provider and site settings.
        /// </summary>
        public static string GetItemUrl(Item item) => item.Path.Substring("/sitecore/content/Home".Length);
    }
}

namespace Sitecore.Resources.Media
{
    public static class MediaManager
    {
        public static string GetMediaUrl(MediaItem item) => "/-/media" + item.Path.Substring("/sitecore/media library".Length) + ".ashx";
    }
}

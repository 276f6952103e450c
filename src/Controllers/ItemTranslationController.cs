/*
 * Handles a POST request that loads a content item in a requested language and returns the chosen
 * fields as one JSON object, with a property for each requested field identifier. Each field is
 * classified by its resolved field type. Link, image and checkbox fields become plain values, and
 * other fields pass their raw value through. The link-URL and dynamic-property extension methods
 * supply those steps.
 */
using Branerex.Extensions;
using Sitecore.Data.Items;
using Sitecore.Data.Fields;
using System.Web;
using System.Web.Mvc;
using Sitecore.Globalization;
using Sitecore.Data;
using Sitecore.Resources.Media;
using System.Dynamic;
using System.Web.UI;

namespace Branerex.Controllers
{
    public class ItemTranslationController : Controller
    {
        [HttpPost]
        public JsonResult TranslateItemIdToModel(string itemId, string language, string[] fields)
        {
            // A null language falls back to "en" before it is parsed.
            language = language ?? "en";
            var item = Sitecore.Context.Database.GetItem(itemId, Language.Parse(language));
            if (item == null)
            {
                return Json(new { error = "Item not found" });
            }

            var result = new ExpandoObject();


            foreach (var fieldId in fields)
            {
                Field field = item.Fields[fieldId];
                // The type test below uses this resolved field, but each branch casts the original
                // Field.
                CustomField customField = FieldTypeManager.GetField(field);
                object fieldValue = null;

                if (customField is LinkField)
                {
                    var linkField = (LinkField)field;
                    string url = linkField.LinkUrl();
                    string text = linkField.Text;
                    // Link fields become a nested object with url and text members.
                    fieldValue = new { url, text };
                }
                else if (customField is ImageField)
                {
                    var imageField = (ImageField)field;
                    var mediaItem = imageField?.MediaItem;
                    // An image without a media item yields an empty string rather than null.
                    fieldValue = mediaItem == null ? string.Empty : MediaManager.GetMediaUrl((MediaItem)mediaItem);
                }
                else if (customField is CheckboxField)
                {
                    var checkboxField = (CheckboxField)field;
                    bool isChecked = checkboxField?.Checked ?? false;
                    // Serialized as the string "True" or "False", not as a JSON boolean.
                    fieldValue = isChecked.ToString();
                }

                else
                {
                    fieldValue = field?.Value;
                }

                // If a field id is repeated, the later value overwrites the earlier one.
                result.AddProperty(fieldId, fieldValue);
            }

            return Json(result);
        }
    }
}

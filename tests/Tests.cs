/*
 * The tests point Sitecore.Context.Database at an XML item file and call
 * ItemTranslationController.TranslateItemIdToModel for an item, language and field list. They turn
 * the returned Data into JSON and compare it as one string. A third test checks that
 * RazorGeneratorMvcStart.Start puts a PrecompiledMvcEngine with UsePhysicalViewsIfNewer set at the
 * head of ViewEngines.Engines.
 */
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Branerex.Controllers;
using RazorGenerator.Mvc;
using Sitecore.Data;
using Xunit;

namespace Branerex.Tests
{
    public class Tests
    {
        public Tests()
        {
            // xUnit makes a new instance for each fact, so every test gets a freshly loaded
            // database. The relative path is resolved from the test run's working directory.
            Sitecore.Context.Database = new Database("../../../../example/App_Data/items.xml");
        }

        private static string Translate(string itemId, string language, params string[] fields)
        {
            // Swapping double quotes for single quotes keeps the expected JSON literals readable.
            return new JavaScriptSerializer().Serialize(new ItemTranslationController().TranslateItemIdToModel(itemId, language, fields).Data).Replace('"', '\'');
        }

        [Fact]
        public void TranslatesFieldsOfEveryKindInEnglishByDefault()
        {
            Assert.Equal("{'Title':'Welcome','Link':{'url':'/About','text':'About us'},'External':{'url':'https://example.com/','text':''},"
                + "'Anchor':{'url':'#top','text':''},'Download':{'url':'/-/media/Logo.ashx','text':''},'Logo':'/-/media/Logo.ashx','Banner':'','Show':'True'}",
                Translate("/sitecore/content/Home", null, "Title", "Link", "External", "Anchor", "Download", "Logo", "Banner", "Show"));
        }

        [Fact]
        public void ReadsTheLanguageAskedForWhereLinksMayMissTheirParts()
        {
            Assert.Equal("{'Title':'Willkommen','Link':{'url':'','text':''},'Anchor':{'url':'','text':''},'Show':null}",
                Translate("/sitecore/content/Home", "de", "Title", "Link", "Anchor", "Show"));
            // This item path has no German entry in the XML file, so the result is the error
            // object.
            Assert.Equal("{'error':'Item not found'}", Translate("/sitecore/content/Home/About", "de", "Title"));
        }

        [Fact]
        public void StartPutsThePrecompiledEngineFirst()
        {
            // A fake request on the current directory gives HttpContext.Current a value for the
            // start call.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("/", ".", "", "", System.IO.TextWriter.Null));
            RazorGeneratorMvcStart.Start();
            Assert.True(Assert.IsType<PrecompiledMvcEngine>(ViewEngines.Engines[0]).UsePhysicalViewsIfNewer);
        }
    }
}

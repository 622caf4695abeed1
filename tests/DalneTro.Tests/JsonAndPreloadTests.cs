using System;
using System.IO;
using System.Linq;
using DalneTro.CommonControls.HelperClasses;
using DalneTro.Wpf.Preload;
using Xunit;

namespace DalneTro.Tests
{
    public class JsonAndPreloadTests
    {
        public class Sample
        {
            public string Name { get; set; }
            public int Size { get; set; }
        }

        private static string WriteFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SerializedObjectComesBack()
        {
            string json = JsonDeserializer<Sample>.Serialize(new Sample { Name = "wall", Size = 3 });

            Sample back = JsonDeserializer<Sample>.DeserializeJson(json);

            Assert.Equal(("wall", 3), (back.Name, back.Size));
            Assert.Null(JsonDeserializer<Sample>.DeserializeJson("{ not json"));
        }

        [Fact]
        public void FilesAndFileUrlsAreRead()
        {
            string single = WriteFile("{ \"Name\": \"beam\", \"Size\": 2 }");
            string list = WriteFile("[{ \"Name\": \"a\" }, { \"Name\": \"b\" }]");

            Assert.Equal("beam", JsonDeserializer<Sample>.DeserializeJsonFromPath(single).Name);
            Assert.Equal(new[] { "a", "b" }, JsonDeserializer<Sample>.DeserializeJsonFromPathList(list).Select(s => s.Name));
            Assert.Equal(2, JsonDeserializer<Sample>.DeserializeJsonFromUrl(new Uri(single).AbsoluteUri).Size);
        }

        [Fact]
        public void PreloaderLoadsTheSharedLibraries()
        {
            Preloader.Load();

            var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
            Assert.Empty(new[]
            {
                "DalneTro.Wpf.Extensions", "DalneTro.Wpf.Styles", "DalneTro.Wpf.Controls", "DalneTro.Wpf.Common",
                "DalneTro.TreeListViewControl", "DalneTro.HelpWindow", "DalneTro.Microsoft.Xaml.Behaviors",
                "Ac.WpfControls", "DalneTro.DataAnalytics",
            }.Except(loaded));
        }
    }
}

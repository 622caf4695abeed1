using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DalneTro.CutOpening.Mui;
using DalneTro.Revit.Extentions.Calculate.Heating;
using DalneTro.Revit.Extentions.Common.Controls;
using DalneTro.SmartBrowser.Mui;
using DalneTro.SplitExtentions.HelperClasses;
using Xunit;

namespace DalneTro.Tests
{
    public class LocalizationTests : IDisposable
    {
        private readonly CultureInfo _uiCulture = CultureInfo.CurrentUICulture;

        public LocalizationTests()
        {
            CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
        }

        public void Dispose()
        {
            CultureInfo.CurrentUICulture = _uiCulture;
        }

        private static void WriteTexts(Assembly assembly, string texts)
        {
            string folder = Path.GetDirectoryName(assembly.Location);
            File.WriteAllText(Path.Combine(folder, assembly.GetName().Name + ".es-ES.json"), texts);
        }

        [Fact]
        public void CutOpeningMuiReadsTheCultureFileAndFallsBack()
        {
            WriteTexts(typeof(CutOpeningMui).Assembly, "{ \"save\": \"Guardar\" }");

            Assert.Equal("Guardar", CutOpeningMui.GetString("save", "Save"));
            Assert.Equal("Open", CutOpeningMui.GetString("open", "Open"));
            Assert.Equal("Save", CutOpeningMui.GetStringEn("save", "Save"));
            Assert.Equal("save", CutOpeningMui.GetStringEn("save", " "));
        }

        [Fact]
        public void SmartBrowserMuiFormatsItsOwnTextsAndSetsTheFormsTexts()
        {
            WriteTexts(typeof(SmartBrowserMui).Assembly, "{ \"greeting\": \"Hola {0}\" }");
            WriteTexts(typeof(LocalizationTests).Assembly,
                "{ \"greeting\": \"Hi {0}\", \"panel\": \"Panel ES\", \"label\": \"Etiqueta\" }");
            var label = new Label { Name = "label", Text = "Label" };
            var panel = new Panel { Name = "panel" };
            var form = new TextsForm { Name = "unknown", Text = "Form" };
            panel.Controls.Add(label);
            form.Controls.Add(panel);

            SmartBrowserMui.SetControlsText(form);

            Assert.Equal("Hola Ana", SmartBrowserMui.GetString("greeting", new object[] { "Ana" }));
            Assert.Equal("missing 1", SmartBrowserMui.GetString("missing {0}", new object[] { 1 }));
            Assert.Equal(new[] { "Form", "Panel ES", "Etiqueta" }, new[] { form.Text, panel.Text, label.Text });
        }

        [Fact]
        public void LocalizedAttributeWrapsTheTextFound()
        {
            WriteTexts(typeof(LocalizedAttributeSplitExtensions).Assembly, "{ \"split\": \"Dividir\" }");

            Assert.Equal("[Dividir]", new LocalizedAttributeSplitExtensions("split", "Split", "[", "]").Description);
            Assert.Equal("Join", new LocalizedAttributeSplitExtensions("join", "Join").Description);
        }

        [Fact]
        public void GroupFieldsTranslateOutsideEnglish()
        {
            WriteTexts(typeof(ListViewFieldsTranslation).Assembly, "{ \"labelOther\": \"Otro\" }");

            Assert.Equal("Otro", ListViewFieldsTranslation.TranslateGroupField("Other"));
            Assert.Equal("Graphics.", ListViewFieldsTranslation.TranslateGroupField("Graphics"));
            Assert.Equal("Phasing", ListViewFieldsTranslation.TranslateGroupField("Phasing"));
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("Other", ListViewFieldsTranslation.TranslateGroupField("Other"));
        }

        [Fact]
        public void RadiatorSymbolInfoNamesItsSymbol()
        {
            var symbol = new FamilySymbol(new Document());

            Assert.Equal("symbolId=1;Power=1500;Length=600", new RadiatorSymbolInfo(symbol, 1500, 600).ToString());
        }

        [Fact]
        public void FieldsSortBackToTheirDefaultOrder()
        {
            var fields = new List<ListViewFieldsOrderListClass>
            {
                new ListViewFieldsOrderListClass(new ListViewItem("b"), 0, 2, true),
                new ListViewFieldsOrderListClass(new ListViewItem("c"), 1, 3, false),
                new ListViewFieldsOrderListClass(new ListViewItem("a"), 2, 1, true),
            };

            fields.Sort(new ListViewItemSorterForDefaultIndexes());

            Assert.Equal(new[] { "a", "b", "c" }, fields.ConvertAll(f => f.clone.Text));
        }

        private class TextsForm : Form { }
    }
}

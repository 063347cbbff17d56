/*
 * Checks that a WiX document built in memory comes back unchanged after a save to a temporary file
 * and a reload, and that loading markup with a malformed Guid attribute fails with an attribute
 * exception naming the bad value.
 */
using System.IO;
using Jalsavik.Shape.WixBase;
using Xunit;

namespace Jalsavik.Tests
{
	public class WixBaseTests
	{
		[Fact]
		public void ProductWithDirectoryComponentFile_SavedAndLoaded_GivesSameDocument()
		{
			WixWix wix = Wix.CreateNew();
			wix.Product.New();
			wix.Product.AName = "Demo";
			wix.Product.AVersion = "1.0.0.0";
			WixDirectory dir = wix.Product.Directory.New("TARGETDIR");
			WixComponent comp = dir.Component.New("MainComponent");
			comp.AGuid = "*";
			WixFile file = comp.File.New();
			file.AId = "ReadmeFile";
			file.ASource = "readme.txt";

			// GetTempFileName already creates an empty file, and the finally block deletes it even
			// when an assertion fails.
			string path = Path.GetTempFileName();
			try
			{
				Wix.SaveToXmlFile(wix, path);
				WixWix loaded = Wix.LoadFromXmlFile(path);

				// Comparing OuterXml checks the whole serialized tree, not only the fields read
				// back below.
				Assert.Equal(wix.XmlDocument.OuterXml, loaded.XmlDocument.OuterXml);
				WixComponent loadedComp = loaded.Product.Directory[new WixAString("TARGETDIR")].Component[new WixAString("MainComponent")];
				Assert.Equal("*", loadedComp.AGuid.GetString());
				foreach (WixFile f in loadedComp.File)
					Assert.Equal("readme.txt", (string)f.ASource);
				// Assert.Single shows the loop above ran exactly once, so its check was not
				// skipped on an empty collection.
				Assert.Single(loadedComp.File);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void Load_InvalidAttributeValue_RaisesAttributeException()
		{
			string wxs = "<Wix xmlns='http://schemas.microsoft.com/wix/2006/wi'><Product Id='*' Language='0' Manufacturer='' Name='' Version='1.0.0.0'>"
				+ "<Component Id='C' Guid='not-a-guid' /></Product></Wix>";

			JalsavikException ex = Assert.ThrowsAny<JalsavikException>(() => Wix.LoadFromXmlString(wxs));

			// ThrowsAny also accepts subclasses of JalsavikException, so the exact type is checked
			// here by its name.
			Assert.Equal("WixBaseAttributeException", ex.GetType().Name);
			Assert.Contains("not-a-guid", ex.Message);
		}
	}
}

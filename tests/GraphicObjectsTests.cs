/*
 * Round-trips a two-page sample document through XML and binary serialization, then checks that
 * pages, graphics, their attributes and parent links come back. It also checks that a truncated
 * file throws and that previewing and printing render both pages. Sample builds the document and
 * Save writes it to a temp file for Document.LoadFromFile to read. The print tests swap in a
 * PrintController so pages land on bitmaps, and Inked then checks that something was drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using GraphicObjects;
using GraphicObjects.XML;
using Xunit;

[Collection("WinForms")]
public class GraphicObjectsTests
{
	// Two pages: a text, a line and a filled rectangle, then an ellipse.
	static Document Sample()
	{
		var doc = new Document { DocumentName = "sample" };
		var page = new Page();
		page.Children.Add(new TextGraphic(10, 20, "Hello", new Font("Arial", 14, FontStyle.Bold), Color.Red));
		page.Children.Add(new LineGraphic(5, 50, 1, 90, 3, Color.Blue));
		page.Children.Add(new RectangleGraphic(30, 60, 40, 25) { Fill = true, FillColor = Color.Green });
		var second = new Page();
		second.Children.Add(new EllipseGraphic(10, 10, 50, 30));
		doc.Children.Add(page);
		doc.Children.Add(second);
		return doc;
	}

	/// <summary>
	/// BinaryFormatter is used only for SerializedFormat.Binary; any other value writes
	/// XmlSerializer output, so the default gives the XML form that LoadFromFile reads when called
	/// without a format.
	/// </summary>
	internal static string Save(Document doc, SerializedFormat format = SerializedFormat.Document)
	{
		string path = Path.GetTempFileName();
		using (var stream = File.Create(path))
		{
			if (format == SerializedFormat.Binary)
				new BinaryFormatter().Serialize(stream, doc);
			else
				new XmlSerializer(typeof(Document)).Serialize(stream, doc);
		}
		return path;
	}

	// Counts the pages a PrintDocument prints, drawing each on a bitmap.
	class BitmapController : PrintController
	{
		public List<Bitmap> Pages = new List<Bitmap>();
		public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
		{
			// Each page gets a fresh 120 by 120 bitmap, and the page handler draws on the Graphics
			// returned here, so Pages.Count equals the number of pages printed.
			Pages.Add(new Bitmap(120, 120));
			return Graphics.FromImage(Pages[Pages.Count - 1]);
		}
	}

	// True when some pixel differs from the page's background.
	static bool Inked(Bitmap b, Color background)
	{
		// Samples every second pixel in each direction, 3600 of the 14400 on a 120 by 120 page;
		// against Color.Empty, whose ARGB is 0 like a new bitmap's untouched pixels, any drawn
		// pixel counts.
		for (int x = 0; x < b.Width; x += 2)
			for (int y = 0; y < b.Height; y += 2)
				if (b.GetPixel(x, y).ToArgb() != background.ToArgb()) return true;
		return false;
	}

	// Printing (on Mono as on Windows) needs a printer the system lists; the controllers here only draw on bitmaps.
	static string Printer => TestPrinter.Name;

	[Theory]
	[InlineData(SerializedFormat.Document)]
	[InlineData(SerializedFormat.Binary)]
	public void LoadFromFile_ReadsPageWithTextLineAndShape(SerializedFormat format)
	{
		Document doc = Document.LoadFromFile(Save(Sample(), format), format);
		Assert.Equal("sample", doc.DocumentName);
		var page = Assert.IsType<Page>(doc.Children[0]);
		// Loading restores the Parent links, from page to document here and from graphic to page
		// further down.
		Assert.Same(doc, page.Parent);
		var text = Assert.IsType<TextGraphic>(page.Children[0]);
		Assert.Equal(new Point(10, 20), text.GetPosition());
		Assert.Equal("Hello", text.Text);
		Assert.Equal(new Point(5, 50), Assert.IsType<LineGraphic>(page.Children[1]).GetStartPosition());
		var shape = Assert.IsType<RectangleGraphic>(page.Children[2]);
		Assert.Equal(new Rectangle(30, 60, 40, 25), new Rectangle(shape.X, shape.Y, shape.Width, shape.Height));
		Assert.Same(page, shape.Parent);
		Assert.IsType<EllipseGraphic>(Assert.IsType<Page>(doc.Children[1]).Children[0]);
	}

	[Fact]
	public void XmlForm_KeepsLineEndColoursAndFont()
	{
		Page page = (Page)Document.LoadFromFile(Save(Sample())).Children[0];
		var text = (TextGraphic)page.Children[0];
		var line = (LineGraphic)page.Children[1];
		var shape = (RectangleGraphic)page.Children[2];
		Assert.Equal(Color.Red.ToArgb(), text.FontColor.ToArgb());
		Assert.Equal(14, text.Font.Size);
		Assert.Equal(FontStyle.Bold, text.Font.Style);
		Assert.Equal(new Point(1, 90), line.GetEndPosition());
		Assert.Equal(3, line.LineWidth);
		Assert.Equal(Color.Blue.ToArgb(), line.LineColor.ToArgb());
		Assert.True(shape.Fill);
		Assert.Equal(Color.Green.ToArgb(), shape.FillColor.ToArgb());
	}

	[Fact]
	public void LoadFromFile_MalformedFileThrows()
	{
		string path = Path.GetTempFileName();
		// Leaving the elements unclosed truncates the XML; ThrowsAny accepts whichever exception
		// type the loader raises.
		File.WriteAllText(path, "<Document><Children><Gliph xsi:type=\"Page\">");
		Assert.ThrowsAny<Exception>(() => Document.LoadFromFile(path));
	}

	[Fact]
	public void CreatePreviewForm_DocumentRendersEveryPage()
	{
		Assert.NotNull(Printer);
		using (var dialog = new PrintPreviewDialog { Document = new PrintDocument() })
		{
			// Print is called on dialog.Document afterwards, so the two preview pages show that
			// CreatePreviewForm wired the sample's pages to that PrintDocument.
			Assert.Same(dialog, Sample().CreatePreviewForm(dialog));
			var controller = new PreviewPrintController();
			dialog.Document.PrintController = controller;
			dialog.Document.Print();
			PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
			Assert.Equal(2, pages.Length);
			Assert.True(Inked((Bitmap)pages[0].Image, Color.White));
		}
	}

	[Fact]
	public void Print_PrintsEveryPageOnTheNamedPrinter()
	{
		string printer = Printer;
		var printDocument = new PrintDocument();
		var controller = new BitmapController();
		printDocument.PrintController = controller;
		Sample().Print(printDocument, printer);
		// Print stores the given printer name in PrinterSettings, and both captured pages must
		// carry ink.
		Assert.Equal(printer, printDocument.PrinterSettings.PrinterName);
		Assert.Equal(2, controller.Pages.Count);
		Assert.True(Inked(controller.Pages[0], Color.Empty) && Inked(controller.Pages[1], Color.Empty));
	}
}

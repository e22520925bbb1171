using BitMiracle.LibTiff.Classic;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PriraTor.Connectors.Sdk;

namespace PriraTor.Integrations;

/// <summary>
/// The application's document combiner (and its own factory): joins the pages of a PDF or TIFF source file with the
/// target's, or replaces the target, and writes the result to the target. The type is the source file's extension, as
/// the callers name the target after it or give it none; any other type is not merged (false).
/// </summary>
public sealed class DocumentCombiner : IDocumentCombiner, IDocumentCombinerFactory
{
    /// <summary>A page's tags but its strips' places, which are the output's own (the tile tags are the same fields).</summary>
    private static readonly TiffTag[] CopiedTags = Enum.GetValues<TiffTag>()
        .Except(new[] { TiffTag.STRIPOFFSETS, TiffTag.STRIPBYTECOUNTS, TiffTag.TILEOFFSETS, TiffTag.TILEBYTECOUNTS }).ToArray();

    public IDocumentCombiner Create() => this;

    /// <summary>MergeFiles (None) and AfterTarget put the source's pages after the target's, BeforeTarget before them.</summary>
    public bool MergeDocuments(string source_file, string target_file, MergeActions merge_action)
    {
        if (merge_action == MergeActions.ReplaceTargetWithSource)
        {
            File.Copy(source_file, target_file, true);
            return true;
        }

        var files = merge_action == MergeActions.BeforeTarget ? new[] { source_file, target_file } : new[] { target_file, source_file };
        switch (Path.GetExtension(source_file).ToLowerInvariant())
        {
            case ".pdf":
                MergePdf(files, target_file);
                return true;
            case ".tif":
            case ".tiff":
                MergeTiff(files, target_file);
                return true;
            default:
                return false;
        }
    }

    private static void MergePdf(string[] files, string output_file)
    {
        using var output = new PdfDocument();
        foreach (var file in files)
        {
            using var input = PdfReader.Open(file, PdfDocumentOpenMode.Import);
            foreach (var page in input.Pages)
                output.AddPage(page);
        }
        output.Save(output_file);
    }

    /// <summary>Each page is copied with its tags and its strips as they are encoded.</summary>
    private static void MergeTiff(string[] files, string output_file)
    {
        var temporary_file = output_file + ".merge";
        using (var output = Tiff.Open(temporary_file, "w"))
        {
            foreach (var file in files)
            {
                using var input = Tiff.Open(file, "r");
                do
                {
                    foreach (var tag in CopiedTags)
                    {
                        var value = input.GetField(tag);
                        if (value != null)
                            output.SetField(tag, value.Select(x => x.Value).ToArray());
                    }
                    for (var strip = 0; strip < input.NumberOfStrips(); strip++)
                    {
                        var buffer = new byte[input.RawStripSize(strip)];
                        var size = input.ReadRawStrip(strip, buffer, 0, buffer.Length);
                        output.WriteRawStrip(strip, buffer, size);
                    }
                    output.WriteDirectory();
                }
                while (input.ReadDirectory());
            }
        }
        File.Move(temporary_file, output_file, true);
    }
}

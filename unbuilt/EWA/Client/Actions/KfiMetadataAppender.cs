/*
 * Turns the KFI recognition output from an injected query into metadata items and adds them to a
 * caller's metadata collection. AppendTo queries once, then converts every field and then every
 * group, in that order. A field with grid lines becomes a collection of row objects holding cell
 * values, and any other field becomes a single value item. Items carry attributes such as index,
 * page, error state, scaled confidence and a JSON bounding polygon. Their element names come from
 * SantiseElementName, with a numbered fallback.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using PriraTor.Integrations.Kfi.Contracts;
using PriraTor.WebApps.Metadata;
using PriraTor.WebApps.Metadata.Values;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json.Linq;


namespace PriraTor.Connectors.Ewa.Client.Actions
{

    internal class KfiMetadataAppender
    {

        private readonly ILogger _logger;
        private readonly IKfiOutputDataQuery _outputDataQuery;


        public KfiMetadataAppender(ILogger logger, IKfiOutputDataQuery output_data_query)
        {

            _logger = logger;
            _outputDataQuery = output_data_query;
        }


        public void AppendTo(IMetadataCollection metadata)
        {

            // The query runs once per call; a null result appends nothing, so the collection is
            // left exactly as passed in.
            KfiOutputData? output_data = _outputDataQuery.Query();
            if (output_data == null)
            {
                _logger.LogWarning("No KFI output data available for pass through");
                return;
            }

            // Fields are added before groups. No check is made for names already present, so two
            // fields that sanitise to the same name give two items with the same id.
            foreach (KfiFieldOutputData field in output_data.Fields)
            {
                IMetaDataItem item = ConvertFieldToMetadataItem(field);
                metadata.Add(item);
            }

            foreach (KfiGroupOutputData group in output_data.Groups)
            {
                ObjectMetadataItem item = ConvertGroupToObjectMetadataItem(group);
                metadata.Add(item);

            }

        }

        private IMetaDataItem ConvertFieldToMetadataItem(KfiFieldOutputData field)
        {

            // A null GridLines list selects the single-value form; an empty but non-null list
            // still produces a grid collection, just with no rows.
            if (field.GridLines == null)
            {
                return ConvertFieldToSingleMetadataItem(field);
            }

            return ConvertGridFieldToObjectMetadataItem(field);
        }

        private SingleMetadataItem ConvertFieldToSingleMetadataItem(KfiFieldOutputData field)
        {

            // The fallback name is 1-based while the Index attribute keeps the raw value: a field
            // with Index 0 and an unusable name becomes element 'field1' with attribute Index='0'.
            string index = (field.Index + 1).ToString(CultureInfo.InvariantCulture);
            string element_name = SantiseElementName(field.Name, $"field{index}");

            _logger.LogInformation("Appending KFI field '{FieldName}' to metadata with id '{FieldId}' and value '{FieldValue}'", field.Name, element_name, field.Value);

            SingleMetadataItem item = new(element_name, field.Value);

            item.Name = field.Name;
            item.Attributes.Add(new MetaDataItemAttribute("Index", field.Index.ToString(CultureInfo.InvariantCulture)));
            item.Attributes.Add(new MetaDataItemAttribute("PageNumber", field.PageNumber.ToString(CultureInfo.InvariantCulture)));

            if (field.RecognitionBounds != null)
            {
                string json_document = ConvertRecognitionBoundsToJson(field.PageNumber, field.RecognitionBounds);
                item.Attributes.Add(new MetaDataItemAttribute("BoundingRegions", json_document));
            }

            if (field.RecognitionConfidence.HasValue)
            {
                // Negative confidence adds no Confidence attribute. Other values are scaled from a
                // percentage to a fraction and formatted with at most two decimals, so 87.456
                // becomes '0.87' and 100 becomes '1'.
                if (field.RecognitionConfidence.Value >= 0)
                {
                    decimal normalised_confidence = field.RecognitionConfidence.Value / 100.0M;
                    item.Attributes.Add(new MetaDataItemAttribute("Confidence", normalised_confidence.ToString("0.##", CultureInfo.InvariantCulture)));
                }
            }

            if (field.FillPercentage.HasValue)
            {
                // Fill percentage is scaled and formatted the same way, so 45 becomes '0.45'.
                decimal normalised_fill_percentage = field.FillPercentage.Value / 100.0M;
                item.Attributes.Add(new MetaDataItemAttribute("FillPercentage", normalised_fill_percentage.ToString("0.##", CultureInfo.InvariantCulture)));
            }

            if (field.OmrStatus.HasValue)
            {
                item.Attributes.Add(new MetaDataItemAttribute("OmrStatus", field.OmrStatus.ToString()!));
            }

            // HasError is always written, as 'True' or 'False'; ErrorMessages is added only when
            // it is true, with the messages joined by newlines.
            item.Attributes.Add(new MetaDataItemAttribute("HasError", field.HasError.ToString(CultureInfo.InvariantCulture)));
            if (field.HasError)
            {
                item.Attributes.Add(new MetaDataItemAttribute("ErrorMessages", string.Join("\n", field.ErrorMessages)));
            }

            return item;
        }

        private CollectionMetadataItem ConvertGridFieldToObjectMetadataItem(KfiFieldOutputData field)
        {

            string index = (field.Index + 1).ToString(CultureInfo.InvariantCulture);
            string element_name = SantiseElementName(field.Name, $"field{index}");

            _logger.LogInformation("Appending KFI grid field '{FieldName}' to metadata with id '{FieldId}' and row count {RowCount}", field.Name, element_name, field.GridLines!.Count);

            // The grid collection is created with no value and has rows added below. Unlike the
            // single-value form, it gets no page, bounds or confidence attributes.
            CollectionMetadataItem field_collection = new(element_name, null);

            field_collection.Name = field.Name;
            field_collection.Attributes.Add(new MetaDataItemAttribute("Index", field.Index.ToString(CultureInfo.InvariantCulture)));
            field_collection.Attributes.Add(new MetaDataItemAttribute("HasError", field.HasError.ToString(CultureInfo.InvariantCulture)));
            if (field.HasError)
            {
                field_collection.Attributes.Add(new MetaDataItemAttribute("ErrorMessages", string.Join("\n", field.ErrorMessages)));
            }

            int number_grid_line = 0;
            foreach (KfiGridLineOutputData grid_line in field.GridLines)
            {

                // Rows are named by 1-based position, so the third grid line becomes 'row_3' and
                // its Index attribute is '3'.
                string grid_line_number = (number_grid_line + 1).ToString(CultureInfo.InvariantCulture);
                string grid_line_name = $"row_{grid_line_number}";

                _logger.LogInformation("Appending grid row {Number} with id '{RowId}' and cell count {CellCount}", grid_line_number, grid_line_name, grid_line.Cells.Count);

                ObjectMetadataItem grid_line_item = new(grid_line_name);
                grid_line_item.Attributes.Add(new MetaDataItemAttribute("Index", grid_line_number));

                int cell_index = 0;
                foreach (KfiGridLineCellOutputData cell in grid_line.Cells)
                {

                    string cell_number = (cell_index + 1).ToString(CultureInfo.InvariantCulture);
                    // Cells fall back to 'value_N' with a 1-based N, but their Index attribute
                    // keeps the zero-based position: the first unnamed cell is 'value_1' with
                    // Index '0'.
                    string cell_name = SantiseElementName(cell.Name, $"value_{cell_number}");

                    _logger.LogInformation("Appending grid cell {CellName} with id '{CellId}' and value {CellValue}", cell.Name, cell_name, cell.Value);

                    SingleMetadataItem value_item = new(cell_name, cell.Value);
                    value_item.Name = cell.Name;
                    value_item.Attributes.Add(new MetaDataItemAttribute("Index", cell_index.ToString(CultureInfo.InvariantCulture)));
                    value_item.Attributes.Add(new MetaDataItemAttribute("PageNumber", cell.PageNumber.ToString(CultureInfo.InvariantCulture)));

                    if (cell.RecognitionBounds != null)
                    {
                        string json_document = ConvertRecognitionBoundsToJson(cell.PageNumber, cell.RecognitionBounds);
                        value_item.Attributes.Add(new MetaDataItemAttribute("BoundingRegions", json_document));
                    }

                    if (cell.RecognitionConfidence.HasValue)
                    {
                        // Cell confidence is scaled to a fraction like field confidence, so 92
                        // gives '0.92'.
                        decimal normalised_confidence = cell.RecognitionConfidence.Value / 100.0M;
                        value_item.Attributes.Add(new MetaDataItemAttribute("Confidence", normalised_confidence.ToString("0.##", CultureInfo.InvariantCulture)));
                    }

                    grid_line_item.Add(value_item);

                    cell_index++;
                }

                field_collection.Add(grid_line_item);

                number_grid_line++;
            }

            return field_collection;
        }

        private ObjectMetadataItem ConvertGroupToObjectMetadataItem(KfiGroupOutputData group)
        {

            string index = (group.Index + 1).ToString(CultureInfo.InvariantCulture);
            string element_name = SantiseElementName(group.Name, $"group{index}");

            _logger.LogInformation("Appending KFI group '{GroupName}' to metadata with id '{GroupId}'", group.Name, element_name);

            ObjectMetadataItem group_item = new(element_name);

            group_item.Name = group.Name;
            group_item.Attributes.Add(new MetaDataItemAttribute("Index", group.Index.ToString(CultureInfo.InvariantCulture)));
            group_item.Attributes.Add(new MetaDataItemAttribute("PageNumber", group.PageNumber.ToString(CultureInfo.InvariantCulture)));
            group_item.Attributes.Add(new MetaDataItemAttribute("HasError", group.HasError.ToString(CultureInfo.InvariantCulture)));
            if (group.HasError)
            {
                group_item.Attributes.Add(new MetaDataItemAttribute("ErrorMessages", string.Join("\n", group.ErrorMessages)));
            }

            // Each hit string becomes a SingleMetadataItem named 'Hit'. When the group has no Hits
            // list the array is null, and the Hits collection receives that null.
            SingleMetadataItem[]? hits = group.Hits?.Select(hit => new SingleMetadataItem("Hit", hit)).ToArray();
            group_item.Add(new CollectionMetadataItem("Hits", hits));

            return group_item;
        }

        /// <summary>
        /// Builds a one-element JSON array holding the page number and the polygon's points in
        /// order. For example, page 2 with points (10,20) and (30,20) yields
        /// [{"PageNumber":2,"BoundingPolygon":[{"X":10.0,"Y":20.0},{"X":30.0,"Y":20.0}]}], which
        /// JArray.ToString writes in indented form.
        /// </summary>
        private static string ConvertRecognitionBoundsToJson(int page_number, KfiZoneBounds bounds)
        {

            JArray polygon = new();
            foreach (System.Drawing.PointF point in bounds.Points)
            {

                JObject item = new()
                {
                    ["X"] = point.X,
                    ["Y"] = point.Y,
                };

                polygon.Add(item);
            }

            JArray document = new();

            JObject document_item = new()
            {
                ["PageNumber"] = page_number,
                ["BoundingPolygon"] = polygon,
            };

            document.Add(document_item);

            return document.ToString();
        }

        /// <summary>
        /// Strips a leading 'xml' in any case, then leading digits, then every character other than
        /// ASCII letters, digits and spaces, before turning spaces into underscores and
        /// lowercasing. For example, '123 Invoice No.' becomes '_invoice_no' and 'xml12ab' becomes
        /// 'ab'. Each prefix is removed only once, so 'xmlxmlA' gives 'xmla', while 'XML' or '%%'
        /// leave nothing and return the fallback.
        /// </summary>
        private static string SantiseElementName(string name, string fallback_name)
        {

            string sanitised_name = Regex.Replace(name, "^xml", "", RegexOptions.IgnoreCase);
            sanitised_name = Regex.Replace(sanitised_name, @"^\d+", "", RegexOptions.IgnoreCase);
            sanitised_name = Regex.Replace(sanitised_name, "[^a-zA-Z0-9 ]", "");
            sanitised_name = sanitised_name.Replace(" ", "_");
            sanitised_name = sanitised_name.ToLower();

            if (string.IsNullOrEmpty(sanitised_name))
            {
                return fallback_name;
            }

            return sanitised_name;
        }


    }
}

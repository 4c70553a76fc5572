using System.Drawing;
using System.Text;

namespace WebOrderModule.Properties {
    /// <summary>
    /// Built-in resources: the preset pivot report layouts (the pivot grid's layout XML, restored
    /// through RestoreLayoutFromStream; their names are in Settings.PresetLayouts) and the logo.
    /// </summary>
    internal static class Resources {
        /// <summary>Sales by order year and month: quantity, sales, cost and margin.</summary>
        internal static byte[] SalesReport { get { return Encoding.UTF8.GetBytes(@"<PivotGridLayout>
  <Field Name=""fieldOrderYear"" FieldName=""OrderDate"" Area=""RowArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldOrderMonth"" FieldName=""OrderDate"" Area=""RowArea"" AreaIndex=""1"" Visible=""true"" />
  <Field Name=""fieldQuantity"" FieldName=""Quantity"" Area=""DataArea"" AreaIndex=""0"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldExtPrice"" FieldName=""ExtPrice"" Area=""DataArea"" AreaIndex=""1"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldExtCost"" FieldName=""ExtCost"" Area=""DataArea"" AreaIndex=""2"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldMargin"" FieldName=""Margin"" Area=""DataArea"" AreaIndex=""3"" Visible=""true"" SummaryType=""Sum"" />
</PivotGridLayout>"); } }

        /// <summary>Sales per customer by order year.</summary>
        internal static byte[] CustomerSales { get { return Encoding.UTF8.GetBytes(@"<PivotGridLayout>
  <Field Name=""fieldCustomerIDName"" FieldName=""CustomerIDName"" Area=""RowArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldOrderYear"" FieldName=""OrderDate"" Area=""ColumnArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldQuantity"" FieldName=""Quantity"" Area=""DataArea"" AreaIndex=""0"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldExtPrice"" FieldName=""ExtPrice"" Area=""DataArea"" AreaIndex=""1"" Visible=""true"" SummaryType=""Sum"" />
</PivotGridLayout>"); } }

        /// <summary>Sales per vendor by order year.</summary>
        internal static byte[] VendorSales { get { return Encoding.UTF8.GetBytes(@"<PivotGridLayout>
  <Field Name=""fieldVendorName"" FieldName=""VendorName"" Area=""RowArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldOrderYear"" FieldName=""OrderDate"" Area=""ColumnArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldQuantity"" FieldName=""Quantity"" Area=""DataArea"" AreaIndex=""0"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldExtPrice"" FieldName=""ExtPrice"" Area=""DataArea"" AreaIndex=""1"" Visible=""true"" SummaryType=""Sum"" />
  <Field Name=""fieldMargin"" FieldName=""Margin"" Area=""DataArea"" AreaIndex=""2"" Visible=""true"" SummaryType=""Sum"" />
</PivotGridLayout>"); } }

        /// <summary>Average hours from order to shipment by ship year and month, with the number of order lines.</summary>
        internal static byte[] TimeToShip { get { return Encoding.UTF8.GetBytes(@"<PivotGridLayout>
  <Field Name=""fieldShipYear"" FieldName=""ShipDate"" Area=""RowArea"" AreaIndex=""0"" Visible=""true"" />
  <Field Name=""fieldShipMonth"" FieldName=""ShipDate"" Area=""RowArea"" AreaIndex=""1"" Visible=""true"" />
  <Field Name=""fieldHoursTillShip"" FieldName=""HoursTillShip"" Area=""DataArea"" AreaIndex=""0"" Visible=""true"" SummaryType=""Average"" />
  <Field Name=""fieldOrderNumber"" FieldName=""OrderNumber"" Area=""DataArea"" AreaIndex=""1"" Visible=""true"" SummaryType=""Count"" />
</PivotGridLayout>"); } }

        /// <summary>Blank placeholder for the program logo.</summary>
        internal static Image ProgramLogo784 { get { return new Bitmap(1, 1); } }
    }
}

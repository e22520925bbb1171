/*
 * Sets up a search form for addresses. The base search form gets one integer search field,
 * VendorId, and six result columns. The form itself only creates a component container and sets
 * font scaling.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
	internal class AddressSearch_Form : BaseSearch_Form
	{
		private IContainer components;

		protected override IList<SearchField> SearchFields
		{
			// A new list is built on every read, so changes a caller makes to the returned list
			// are not kept.
			get { return new List<SearchField> { new SearchField("VendorId", "Vendor Id", FieldDataTypes.Integer) }; }
		}

		protected override IList<DisplayMember> DisplayMembers
		{
			get
			{
				return new List<DisplayMember>
				{
					new DisplayMember("AddressId", "Address ID"),
					new DisplayMember("Country", "Country"),
					new DisplayMember("State", "State"),
					new DisplayMember("City", "City"),
					new DisplayMember("AddressLine", "Address Line"),
					new DisplayMember("Description", "Description")
				};
			}
		}

		public AddressSearch_Form()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "SupplierSearch_Form";
		}
	}
}

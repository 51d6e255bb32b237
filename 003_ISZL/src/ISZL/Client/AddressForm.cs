/*
 * Edits one ADDRESS object held by the base data form. Most controls are bound to ADDRESS
 * attributes in CustomInitControls, while the country, region and rajon link boxes are unbound and
 * only narrow the city picker through hidden filters. RefreshNonData fills those three boxes from
 * the current city, and DistributeLocationFilters turns whichever of them are set into filters on
 * the narrower boxes. The edit handlers keep the three boxes in step with each other and with the
 * city, using internalUpdate to ignore their own assignments. City edits and bound-field edits
 * then raise OnAddressEdited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra;
using PriteTra.Data;
using PriteTra.Client;
using PriteTra.UI;
using PriteTra.Common;
using PriteTra.Backbone;
using PriteTra.Expression;
using PriteTra.Transactional;
using ISZL.Entities;
using PriteTra.Data.DbEngine;


namespace ISZL.Client
{
	/// <summary>
	/// This is the form performing address editing
	/// </summary>
	public class AddressForm : ISZLDataForm
	{

		#region Class data
		
		/// <summary>
		/// Set once by the constructor and read only in DoValidate, where it suppresses the street
		/// validation error.
		/// </summary>
		private bool SkipStreetFlag;
		/// <summary>
		/// True while this form sets link box selections itself; each edit handler returns at once
		/// when it is set, so a programmatic change cannot cascade back into clearing or
		/// overwriting the other boxes.
		/// </summary>
		private bool internalUpdate;

		/// <summary>
		/// The country, region and rajon boxes have no data path; their selections live only in the
		/// form and are rebuilt from Address.City on each refresh.
		/// </summary>
		private PriteTra.UI.LinkBox rajonLinkBox;
		private PriteTra.UI.LinkBox regionLinkBox;
		private PriteTra.UI.LinkBox countryLinkBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private PriteTra.UI.DbcTextBox FlatTextBox;
		private PriteTra.UI.DbcTextBox BlockTextBox;
		private PriteTra.UI.DbcTextBox HouseTextBox;
		private PriteTra.UI.ISZLStreetLinkBox StreetLinkBox;
		private PriteTra.UI.VCLibLinkBox CityLinkBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private PriteTra.UI.VCLibLinkBox PoliticalDistrictLinkBox;
		private PriteTra.UI.VCLibLinkBox DistrictLinkBox;
		private PriteTra.UI.DbcComboBoxTbl LocationComboBox;
		private System.Windows.Forms.Label label3;
		private PriteTra.UI.DbcTextBox FreeAddressTextBox;
		private System.Windows.Forms.Label label4;

		#endregion

		#region Events

		/// <summary>
		/// Raised through FireOnEdited after a city edit and after any edit handled by
		/// otherControls_Edited, passing the originating control as sender.
		/// </summary>
		public event EventHandler OnAddressEdited;

		/// <summary>
		/// Passes straight through to the street link box; the form keeps no copy.
		/// </summary>
		public bool UseFrontPercent 
		{
			get { return StreetLinkBox.UseFrontPercent; }
			set { StreetLinkBox.UseFrontPercent = value; }
		}

		#endregion 

		#region Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		public AddressForm() : this(false)
		{
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public AddressForm(bool skipStreet)
		{
			this.SkipStreetFlag = skipStreet;

			InitializeComponent();
		}
		
		#endregion 
		
		#region Properties
		
		/// <summary>
		/// Gets caller's data object
		/// </summary>
		private ADDRESS Address
		{
			get
			{
				// An explicit cast, so a non-null data object of another type throws
				// InvalidCastException; null passes through as null.
				return (ADDRESS)DataObjectAtPath;
			}
		}
		
		#endregion
		
		#region overridden methods

		/// <summary>
		/// Manually connect some controls with data
		/// </summary>
		protected override void CustomInitControls()
		{
			// Each bound control gets its data path before Connect. The city box is set up first
			// because the street, district and political district boxes name it as a depended
			// control.
			this.CityLinkBox.SetDataPath(ADDRESS.sipCity);
			this.Connect(this.CityLinkBox);

			StreetLinkBox.SetDataPath(ADDRESS.sipStreet);
			StreetLinkBox.SetDependedControls(CityLinkBox, this.DistrictLinkBox);
			this.Connect(this.StreetLinkBox);

			this.DistrictLinkBox.SetDataPath(ADDRESS.sipDistrict);
			this.DistrictLinkBox.AddDependedControl(CityLinkBox, DISTRICT.sipCity);
			this.Connect(this.DistrictLinkBox);

			this.PoliticalDistrictLinkBox.SetDataPath(ADDRESS.sipPoliticalDistrict);
			this.PoliticalDistrictLinkBox.AddDependedControl(CityLinkBox, POLITICAL_DISTRICT.sipCity);
			this.Connect(this.PoliticalDistrictLinkBox);

			// The city handler is attached here rather than in InitializeComponent; it syncs the
			// three unbound boxes from the chosen city.
			this.CityLinkBox.OnEdited += CityLinkBox_Edited;

			this.HouseTextBox.SetDataPath(ADDRESS.siaHouse);
			this.Connect(this.HouseTextBox);

			this.BlockTextBox.SetDataPath(ADDRESS.siaBlock);
			this.Connect(this.BlockTextBox);

			this.FlatTextBox.SetDataPath(ADDRESS.siaFlat);
			this.Connect(this.FlatTextBox);

			this.LocationComboBox.SetDataPath(ADDRESS.sichLocation);
			this.Connect(this.LocationComboBox);

			this.FreeAddressTextBox.SetDataPath(ADDRESS.siaFreeAddressString);
			this.Connect(this.FreeAddressTextBox);

			// The unbound boxes choose objects by entity name only, since they have no data path.
			this.countryLinkBox.Entity = "ISZL.COUNTRY";
			this.regionLinkBox.Entity = "ISZL.REGION";
			this.rajonLinkBox.Entity = "ISZL.RAJON";

			PathsCollection paths;
			paths = new PathsCollection();
			// Rajon choices prefetch their region and that region's country, which
			// RajonLinkBox_Edited reads as rajon.Region and rajon.Region.Country.
			paths.Add(new Path(RAJON.sipRegion, BaseObject.SSDisplayName));
			paths.Add(new Path(RAJON.sipRegion, REGION.sipCountry, BaseObject.SSDisplayName));
			this.rajonLinkBox.FetchAttributes = paths;

			paths = new PathsCollection();
			paths.Add(new Path(REGION.sipCountry, BaseObject.SSDisplayName));
			this.regionLinkBox.FetchAttributes = paths;
		}

		
		/// <summary>
		/// Fire "onload" event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			// When the address has no city yet, the configured default region is preselected
			// before the base load runs, as a starting point for the city filter.
			if ( this.Address != null )
			{
				if (this.Address.City == null && ISZL.Entities.LocalConfiguration.DefaultRegion != null)
				{
					this.regionLinkBox.SelectedObject = LocalConfiguration.DefaultRegion;
				}
			}

			base.OnLoad(e);
		}
		
		
		/// <summary>
		/// Refresh all controls
		/// </summary>
		public override void RefreshData()
		{
			// The base refresh runs first so Address.City is current before RefreshNonData derives
			// the unbound boxes from it.
			base.RefreshData();

			RefreshNonData();
		}


		/// <summary>
		/// Calculates which attributes should be pre-fetched 
		/// </summary>
		/// <returns></returns>
		public override PathsCollection GetRequiredAttributes(RequiredAttributeContext context)
		{
			// Paths are added to the sub-collection under this form's DataPath, but the whole
			// collection is returned. They prefetch the city's country, region and rajon names,
			// and the street's district, which the refresh and edit handlers read.
			PathsCollection attribs = base.GetRequiredAttributes(context);

			PathsCollection attribs1 = attribs.GetCollection(this.DataPath);
			attribs1.Add(new Path(ADDRESS.siaAddress));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.sicPoliticalDistricts));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.sipCountry, BaseObject.SSDisplayName));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.sipRegion, BaseObject.SSDisplayName));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.sipRegion, REGION.siaRegionType));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.sipRajon, BaseObject.SSDisplayName));
			attribs1.Add(new Path(ADDRESS.sipCity, CITY.siaZIPCode));
			attribs1.Add(new Path(ADDRESS.sipCity,CITY.siaCode));
			attribs1.Add(new Path(ADDRESS.sipStreet, STREET.sipDistrict, DISTRICT.sipCity));
			attribs1.Add(new Path(ADDRESS.sipStreet, STREET.sipDistrict, DISTRICT.siaName));
			attribs1.Add(new Path(ADDRESS.sipStreet, STREET.siaZIPCode));

			return attribs;
		}


		protected override void DoValidate()
		{
			base.DoValidate();
			
			// The "Street" message is removed only when the result really holds an error on the
			// street attribute; all other errors are kept.
			if (this.SkipStreetFlag && validationResult.Contains(DataObject, ADDRESS.sipStreet))
			{
				validationResult.RemoveErrorMessage(DataObject, "Street");
			}
		}
		
		#endregion

		#region Other methods

		/// <summary>
		/// Fires "OnAddressEdited" event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void FireOnEdited(object sender, EventArgs e)
		{
			// With no subscribers the event is null and the call is skipped.
			if (OnAddressEdited != null)
			{
				OnAddressEdited(sender, e);
			}
		}

		private void RefreshNonData()
		{
			// The guard stops the selection assignments below from running the edit handlers. The
			// finally block clears it even if an assignment throws, and ForceReadOnly is copied
			// afterwards, outside the guard.
			internalUpdate = true;
			try
			{
				if ( Address != null )
				{
					CITY city = Address.City;
					// The null-conditional reads mean an address without a city clears all three
					// boxes.
					countryLinkBox.SelectedObject = city?.Country;
					regionLinkBox.SelectedObject = city?.Region;
					rajonLinkBox.SelectedObject = city?.Rajon;

					DistributeLocationFilters();
				}
				else
				{
					countryLinkBox.SelectedObject = null;
					regionLinkBox.SelectedObject = null;
					rajonLinkBox.SelectedObject = null;
				}
			}
			finally
			{
				internalUpdate = false;
			}
			countryLinkBox.ForceReadOnly = ForceReadOnly;
			regionLinkBox.ForceReadOnly = ForceReadOnly;
			rajonLinkBox.ForceReadOnly = ForceReadOnly;
		}

		private void DistributeLocationFilters()
		{
			// Each narrower box is filtered by the nearest broader level that is set, and a null
			// filter lifts the restriction. For example, with only a country chosen, regions are
			// filtered by country, rajons by RAJON.Region.Country and cities by CITY.Country. Once
			// a rajon is chosen, cities are filtered by rajon alone.
			Lexem filter = null;

			if (countryLinkBox.SelectedObject != null)
			{
				filter = new Criterion(REGION.sipCountry, 
					new BaseObjectOperand(countryLinkBox.SelectedObject));
			}
			this.regionLinkBox.HiddenFilter = filter;

			filter = null;
			if (regionLinkBox.SelectedObject != null)
			{
				filter = new Criterion(RAJON.sipRegion, 
					new BaseObjectOperand(regionLinkBox.SelectedObject));
			}
			else if (countryLinkBox.SelectedObject != null)
			{
				filter = new Criterion(new Path(RAJON.sipRegion, REGION.sipCountry),
					new BaseObjectOperand(countryLinkBox.SelectedObject));
			}
			this.rajonLinkBox.HiddenFilter = filter;

			filter = null;
			if (rajonLinkBox.SelectedObject != null)
			{
				filter = new Criterion(CITY.sipRajon, 
					new BaseObjectOperand(rajonLinkBox.SelectedObject));
			}
			else if (regionLinkBox.SelectedObject != null)
			{
				filter = new Criterion(CITY.sipRegion, 
					new BaseObjectOperand(regionLinkBox.SelectedObject));
			}
			else if (countryLinkBox.SelectedObject != null)
			{
				filter = new Criterion(CITY.sipCountry, 
					new BaseObjectOperand(countryLinkBox.SelectedObject));
			}
			this.CityLinkBox.HiddenFilter = filter;
		}

		/// <summary>
		/// A new country clears region and rajon, which may belong to another country, then
		/// rebuilds the filters. Address.City is not touched, and OnAddressEdited is not raised.
		/// </summary>
		private void CountryLinkBox_Edited(object sender, EventArgs e)
		{
			try
			{
				if (internalUpdate)
				{
					return;
				}
				internalUpdate = true;
				try
				{
					regionLinkBox.SelectedObject = null;
					rajonLinkBox.SelectedObject = null;

					DistributeLocationFilters();
				}
				finally
				{
					internalUpdate = false;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}

		/// <summary>
		/// Rajon is cleared, and the country is pulled up from the chosen region so the levels
		/// agree; clearing the region leaves the country as it was.
		/// </summary>
		private void RegionLinkBox_Edited(object sender, EventArgs e)
		{
			try
			{
				if (internalUpdate)
				{
					return;
				}
				internalUpdate = true;
				try
				{
					rajonLinkBox.SelectedObject = null;
					REGION region = regionLinkBox.SelectedObject as REGION;
					if (region != null)
					{
						countryLinkBox.SelectedObject = region.Country;
					}

					DistributeLocationFilters();
				}
				finally
				{
					internalUpdate = false;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}

		/// <summary>
		/// A chosen rajon fills in its region and country; clearing the rajon leaves both
		/// untouched.
		/// </summary>
		private void RajonLinkBox_Edited(object sender, EventArgs e)
		{
			try
			{
				if (internalUpdate)
				{
					return;
				}
				internalUpdate = true;
				try
				{
					var rajon = this.rajonLinkBox.SelectedObject as RAJON;
					if (rajon != null)
					{
						regionLinkBox.SelectedObject = rajon.Region;
						countryLinkBox.SelectedObject = rajon.Region.Country;
					}

					DistributeLocationFilters();
				}
				finally
				{
					internalUpdate = false;
				}
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}

		/// <summary>
		/// The bound city box has already written the new city into Address, so the city is read
		/// from there. Location becomes 0 when CityType equals the literal "г" and 1 otherwise, and
		/// the combo is refreshed to show it. FireOnEdited runs outside the guard, so it fires even
		/// when the city was cleared.
		/// </summary>
		private void CityLinkBox_Edited(object sender, EventArgs e)
		{
			try
			{
				if (internalUpdate)
				{
					return;
				}
				internalUpdate = true;
				try
				{
					ISZL.Entities.CITY city = this.Address.City;
					if (city != null)
					{
						countryLinkBox.SelectedObject = city.Country;
						regionLinkBox.SelectedObject = city.Region;
						rajonLinkBox.SelectedObject = city.Rajon;

						DistributeLocationFilters();

						Address.Location.Value = city.CityType.Value == "г" ? 0 : 1;
						LocationComboBox.RefreshData();
					}
				}
				finally
				{
					internalUpdate = false;
				}
				FireOnEdited(sender, e);
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}

		/// <summary>
		/// Shared by the street, district, political district, house, block, flat, location and
		/// free-address controls. A street choice copies the street's district into
		/// Address.District when it is empty or different. Non-empty free text clears a city that
		/// is the only structured part filled, for example city set with no street, house, block or
		/// flat.
		/// </summary>
		private void otherControls_Edited(object sender, EventArgs e)
		{
			try
			{
				if (sender == StreetLinkBox)
				{
					if (Address.Street != null)
					{
						if (Address.District == null || ! ((BaseObject)Address.District).EqualsTo(Address.Street.District))
						{
							Address.District = Address.Street.District;
						}
						this.DistrictLinkBox.RefreshData();
					}
				}
				else if (sender == FreeAddressTextBox)
				{
					if (! Address.FreeAddressString.IsEmpty)
					{
						if (Address.City != null && Address.Street == null && Address.House.IsEmpty 
							&& Address.Block.IsEmpty && Address.Flat.IsEmpty)
						{
							Address.City = null;
							this.CityLinkBox.RefreshData();
						}
					}
				}
				FireOnEdited(sender, e);
			}
			catch (Exception ex)
			{
				ExceptionHandler.Catch(ex);
			}
		}


		/// <summary>
		/// Releases the designer container before the base class disposes the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It hooks the country, region and rajon boxes to their own handlers and
		/// the other bound controls to otherControls_Edited; the city handler is added in
		/// CustomInitControls.
		/// </summary>
		private void InitializeComponent()
		{
			this.rajonLinkBox = new PriteTra.UI.LinkBox();
			this.regionLinkBox = new PriteTra.UI.LinkBox();
			this.countryLinkBox = new PriteTra.UI.LinkBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.FlatTextBox = new PriteTra.UI.DbcTextBox();
			this.BlockTextBox = new PriteTra.UI.DbcTextBox();
			this.HouseTextBox = new PriteTra.UI.DbcTextBox();
			this.StreetLinkBox = new PriteTra.UI.ISZLStreetLinkBox();
			this.CityLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.PoliticalDistrictLinkBox = new PriteTra.UI.VCLibLinkBox();
			this.LocationComboBox = new PriteTra.UI.DbcComboBoxTbl();
			this.label3 = new System.Windows.Forms.Label();
			this.FreeAddressTextBox = new PriteTra.UI.DbcTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.DistrictLinkBox = new PriteTra.UI.VCLibLinkBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// rajonLinkBox
			// 
			this.rajonLinkBox.AllowDrop = true;
			this.rajonLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.rajonLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.rajonLinkBox.Location = new System.Drawing.Point(74, 44);
			this.rajonLinkBox.Name = "rajonLinkBox";
			this.rajonLinkBox.Size = new System.Drawing.Size(212, 20);
			this.rajonLinkBox.TabIndex = 5;
			this.rajonLinkBox.OnEdited += new System.EventHandler(this.RajonLinkBox_Edited);
			// 
			// regionLinkBox
			// 
			this.regionLinkBox.AllowDrop = true;
			this.regionLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.regionLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.regionLinkBox.Location = new System.Drawing.Point(74, 23);
			this.regionLinkBox.Name = "regionLinkBox";
			this.regionLinkBox.Size = new System.Drawing.Size(212, 20);
			this.regionLinkBox.TabIndex = 3;
			this.regionLinkBox.OnEdited += new System.EventHandler(this.RegionLinkBox_Edited);
			// 
			// countryLinkBox
			// 
			this.countryLinkBox.AllowDrop = true;
			this.countryLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.countryLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.countryLinkBox.Location = new System.Drawing.Point(74, 2);
			this.countryLinkBox.Name = "countryLinkBox";
			this.countryLinkBox.Size = new System.Drawing.Size(212, 20);
			this.countryLinkBox.TabIndex = 1;
			this.countryLinkBox.OnEdited += new System.EventHandler(this.CountryLinkBox_Edited);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(545, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 13);
			this.label6.TabIndex = 18;
			this.label6.Text = "Кв.";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(3, 46);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(38, 13);
			this.label33.TabIndex = 4;
			this.label33.Text = "Район";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(447, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 16;
			this.label7.Text = "Корп.";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(3, 25);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(43, 13);
			this.label32.TabIndex = 2;
			this.label32.Text = "Регион";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(300, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Номер дома";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(3, 4);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(43, 13);
			this.label31.TabIndex = 0;
			this.label31.Text = "Страна";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(300, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(39, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "Улица";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 67);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(61, 13);
			this.label10.TabIndex = 6;
			this.label10.Text = "Нас. пункт";
			// 
			// FlatTextBox
			// 
			this.FlatTextBox.Location = new System.Drawing.Point(574, 44);
			this.FlatTextBox.Name = "FlatTextBox";
			this.FlatTextBox.Size = new System.Drawing.Size(56, 20);
			this.FlatTextBox.TabIndex = 19;
			this.FlatTextBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// BlockTextBox
			// 
			this.BlockTextBox.Location = new System.Drawing.Point(488, 44);
			this.BlockTextBox.Name = "BlockTextBox";
			this.BlockTextBox.Size = new System.Drawing.Size(46, 20);
			this.BlockTextBox.TabIndex = 17;
			this.BlockTextBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// HouseTextBox
			// 
			this.HouseTextBox.Location = new System.Drawing.Point(382, 44);
			this.HouseTextBox.Name = "HouseTextBox";
			this.HouseTextBox.Size = new System.Drawing.Size(57, 20);
			this.HouseTextBox.TabIndex = 15;
			this.HouseTextBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// StreetLinkBox
			// 
			this.StreetLinkBox.AllowDrop = true;
			this.StreetLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.StreetLinkBox.EnteredText = "";
			this.StreetLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.StreetLinkBox.Location = new System.Drawing.Point(382, 23);
			this.StreetLinkBox.Name = "StreetLinkBox";
			this.StreetLinkBox.Size = new System.Drawing.Size(248, 20);
			this.StreetLinkBox.TabIndex = 13;
			this.StreetLinkBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// CityLinkBox
			// 
			this.CityLinkBox.AllowDrop = true;
			this.CityLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CityLinkBox.EnteredText = "";
			this.CityLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CityLinkBox.Location = new System.Drawing.Point(74, 65);
			this.CityLinkBox.Name = "CityLinkBox";
			this.CityLinkBox.Size = new System.Drawing.Size(212, 20);
			this.CityLinkBox.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(300, 70);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 20;
			this.label2.Text = "Адм.район";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(300, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Район города";
			// 
			// PoliticalDistrictLinkBox
			// 
			this.PoliticalDistrictLinkBox.AllowDrop = true;
			this.PoliticalDistrictLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PoliticalDistrictLinkBox.EnteredText = "";
			this.PoliticalDistrictLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.PoliticalDistrictLinkBox.Location = new System.Drawing.Point(382, 66);
			this.PoliticalDistrictLinkBox.Name = "PoliticalDistrictLinkBox";
			this.PoliticalDistrictLinkBox.Size = new System.Drawing.Size(248, 20);
			this.PoliticalDistrictLinkBox.TabIndex = 21;
			this.PoliticalDistrictLinkBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// LocationComboBox
			// 
			this.LocationComboBox.ChoiceAttributeMode = true;
			this.LocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LocationComboBox.FormattingEnabled = true;
			this.LocationComboBox.Location = new System.Drawing.Point(74, 89);
			this.LocationComboBox.Name = "LocationComboBox";
			this.LocationComboBox.Size = new System.Drawing.Size(106, 21);
			this.LocationComboBox.TabIndex = 9;
			this.LocationComboBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Местность";
			// 
			// FreeAddressTextBox
			// 
			this.FreeAddressTextBox.Location = new System.Drawing.Point(303, 90);
			this.FreeAddressTextBox.Name = "FreeAddressTextBox";
			this.FreeAddressTextBox.Size = new System.Drawing.Size(327, 20);
			this.FreeAddressTextBox.TabIndex = 23;
			this.FreeAddressTextBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(195, 93);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(99, 13);
			this.label4.TabIndex = 22;
			this.label4.Text = "Адрес в св.форме";
			// 
			// DistrictLinkBox
			// 
			this.DistrictLinkBox.AllowDrop = true;
			this.DistrictLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DistrictLinkBox.EnteredText = "";
			this.DistrictLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DistrictLinkBox.Location = new System.Drawing.Point(382, 2);
			this.DistrictLinkBox.Name = "DistrictLinkBox";
			this.DistrictLinkBox.Size = new System.Drawing.Size(248, 20);
			this.DistrictLinkBox.TabIndex = 11;
			this.DistrictLinkBox.OnEdited += new System.EventHandler(this.otherControls_Edited);
			// 
			// AddressForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.DistrictLinkBox);
			this.Controls.Add(this.CityLinkBox);
			this.Controls.Add(this.PoliticalDistrictLinkBox);
			this.Controls.Add(this.FreeAddressTextBox);
			this.Controls.Add(this.StreetLinkBox);
			this.Controls.Add(this.HouseTextBox);
			this.Controls.Add(this.regionLinkBox);
			this.Controls.Add(this.BlockTextBox);
			this.Controls.Add(this.LocationComboBox);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.rajonLinkBox);
			this.Controls.Add(this.FlatTextBox);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.countryLinkBox);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label10);
			this.FetchMode = PriteTra.UI.FetchMode.Normal;
			this.MinimumSize = new System.Drawing.Size(631, 113);
			this.Name = "AddressForm";
			this.Size = new System.Drawing.Size(636, 113);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

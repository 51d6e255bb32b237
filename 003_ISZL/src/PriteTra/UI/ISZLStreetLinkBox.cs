/*
 * Street link box that depends on a city box and, optionally, a district box, and can create a
 * street the search did not find. After the inherited search, it checks three conditions: a city
 * is chosen, the typed text is longer than one character, and nothing was selected. If all hold,
 * the user is asked to confirm. On OK a new street object is built from the text and the chosen
 * city and district, then selected; on Cancel the box is refreshed.
 */
using System.Windows.Forms;
using PriteTra.Expression;
using RaldaVia.Extensions.BaseObject;
using Entity = ISZL.Entities;

namespace PriteTra.UI
{
  /// <summary>
  /// {E85E915B-74F6-42d6-B736-B2E9955CB19E}
  /// </summary>
  public class ISZLStreetLinkBox: ISZLLinkBox
  {
      /// <summary>
      /// The city box is always registered, and the district box only when one is given. Calling
      /// this twice with the same boxes throws from the inherited registration.
      /// </summary>
      public void SetDependedControls(LinkBox cityControl, LinkBox districtControl)
      {
          this.AddDependedControl(cityControl, ISZL.Entities.STREET.sipCity);
          cityDependedControl = cityControl;

          if (districtControl != null)
          {
              this.AddDependedControl(districtControl, ISZL.Entities.STREET.sipDistrict);
              districtDependedControl = districtControl;
          }
      }

      LinkBox cityDependedControl;
      LinkBox districtDependedControl;

      protected override void SearchObject()
      {
          base.SearchObject();

          if (this.cityDependedControl != null && this.cityDependedControl.SelectedObject != null && this.textBox.Text.Length > 1 && this.SelectedObject == null)
          {
              string streetName = this.textBox.Text;
              // The first character is upper-cased and the rest lower-cased, so "mAIN" becomes
              // "Main".
              streetName = streetName[0].ToString().ToUpperInvariant() + streetName.Substring(1).ToLowerInvariant();

              if (MessageBox.Show("Улицы '" + streetName + "' не существует, вы действительно хотите ее добавить?", "Подтверждение операции", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
              {
                  // создаем новую улицу
                  ISZL.Entities.STREET newStreet = (ISZL.Entities.STREET)PriteTra.Common.BaseObject.GetInstance(ISZL.Entities.STREET.EntityName, true);
                  PriteTra.Common.Holders.ParametersHolder parametersHolder = (PriteTra.Common.Holders.ParametersHolder)PriteTra.UI.Common.UIHelper.GetComponent<ISZL.Client.ParametersHolder>(this, PriteTra.Common.Holders.ParametersHolder.Key);
                  // The creator is set from the current user supplied by the parameters holder
                  // found for this control.
                  newStreet.CreatorUser = ((ISZL.Entities.USERS)parametersHolder.GetCurrentUser()).GetTheSame((PriteTra.Common.Apartment)null);
                  newStreet.City = (ISZL.Entities.CITY)cityDependedControl.SelectedObject;

                  if (districtDependedControl != null)
                      newStreet.District = (ISZL.Entities.DISTRICT)districtDependedControl.SelectedObject;

                  newStreet.StreetType.Value = "ул";
                  newStreet.Name.Value = streetName;

                  // привязываемся к новой улице
                  this.SelectObject(newStreet, false);
              }
              else
                  this.RefreshData();
          }
      }
  }
}

/*
 * Extends the inherited component registration with two more field kinds. After the base
 * registrations run, it adds a dictionary link box as a user string attribute and a code link box
 * as an enum attribute with an ANSI string database type.
 */
using VCLib.Client.Holders;
using PriteTra.Description;
using System.Data;

namespace ISZL.Client.Holders {
    /// <summary>
    /// Холдер для компонентов в карточке страховки
    /// </summary>
    public class RegistrationComponentHolder : ComponentRegistrationHolder {
        /// <summary>
        /// Регистрация компонентов
        /// </summary>
        protected override void RegisterComponents() {
            try {
                this.AcquireReaderLock();
                base.RegisterComponents();

                //Поле с типом PriteTra.UI.MKBLinkBox
                InnerRegisterComponent<PriteTra.UI.MKBLinkBox>(type: EntAttributeType.UserString, userType: null, typename: "MKBLinkBox", description: "Ссылочное поле со словарем");
                InnerRegisterComponent<PriteTra.UI.MKBCodeLinkBox>(type: EntAttributeType.Enum, userType: System.Data.DbType.AnsiString, typename: "MKBCodeLinkBox", description: "Ссылочное поле");
            } finally {
                // Runs in finally so the lock is released even when a registration throws.
                this.ReleaseReaderLock();
            }
        }
    }
}

/*
 * Entity types are registered in BeforeStart; Start then wires components into the starter held by
 * the base class. Three ZENDEZO components are replaced under their existing keys. The ISZL client
 * modules, command handler, form handlers and registration holder are added next, then two
 * RENNEDOR modules. The hooks after Start and around Stop do nothing.
 */
using PriteTra.Common;
using ISZL.Entities;
using VCLib.Common;

namespace ISZL.Client
{
    /// <summary>
    /// Стартовый класс подсистемы ИСЗЛ на клиенте: registers ISZL's entity types and adds every ISZL and RENNEDOR
    /// client component by its own Key; ISZL's call-centre modules and parameters holder take the places of
    /// ZENDEZO's (under ZENDEZO's keys), so ZENDEZO's client schema starts first.
    /// </summary>
    public class SchemaClientStarter : SchemaStarter
    {
        /// <summary>
        /// Name returns this value, and Start builds the keys of handlers that have no Key of their
        /// own from it, e.g. ("ISZL", "MkbNamedRangeHandler").
        /// </summary>
        public const string SchemaName = "ISZL";

        /// <summary>
        /// The base class keeps the starter; BeforeStart and Start reach it through the inherited
        /// starter field.
        /// </summary>
        public SchemaClientStarter(Starter starter)
            : base(starter)
        {
        }

        public override string Name
        {
            get { return SchemaName; }
        }

        /// <summary>Entity types are registered ahead of Start, where the components that use them are added.</summary>
        public override void BeforeStart()
        {
            // Passes the same starter that Start later adds components to, so entity classes are
            // known before any module or handler is added.
            SchemaEntities.RegisterObjectTypes(starter);
        }

        /// <summary>
        /// Добавляет на клиент все компоненты подсистемы. Each component is added under its own Key (the modules'
        /// IsLoaded checks rely on it); ISZL's classes override ZENDEZO's call-centre modules and parameters holder.
        /// </summary>
        public override void Start()
        {
            // The key comes from ZENDEZO's class and the type is ISZL's class of the same name, so
            // anything that resolves this key gets the ISZL module instead. The same holds for the
            // next two lines.
            starter.OverrideComponent(ZENDEZO.Client.CallCenterAdminClientModule.Key, typeof(CallCenterAdminClientModule));
            starter.OverrideComponent(ZENDEZO.Client.CallCenterBaseClientModule.Key, typeof(CallCenterBaseClientModule));
            starter.OverrideComponent(ZENDEZO.Client.ParametersHolder.Key, typeof(ParametersHolder));

            // Each module goes in under its own static Key. IsLoaded, as in
            // RecommendationClientModule, asks ClientModulesProcessor about that Key, so a
            // different key here would make it report false.
            starter.AddComponent(AdministratorClientModule.Key, typeof(AdministratorClientModule));
            starter.AddComponent(AdmissionDoctorClientModule.Key, typeof(AdmissionDoctorClientModule));
            starter.AddComponent(AutoLoadFilesClientModule.Key, typeof(AutoLoadFilesClientModule));
            starter.AddComponent(CancregisterClientModule.Key, typeof(CancregisterClientModule));
            starter.AddComponent(ChangeFreeBedsClientModule.Key, typeof(ChangeFreeBedsClientModule));
            starter.AddComponent(DictionariesClientModule.Key, typeof(DictionariesClientModule));
            starter.AddComponent(DispBaseClientModule.Key, typeof(DispBaseClientModule));
            starter.AddComponent(DispDoctorClientModule.Key, typeof(DispDoctorClientModule));
            starter.AddComponent(DispFondClientModule.Key, typeof(DispFondClientModule));
            starter.AddComponent(DispSmoClientModule.Key, typeof(DispSmoClientModule));
            starter.AddComponent(DnBaseClientModule.Key, typeof(DnBaseClientModule));
            starter.AddComponent(DnDoctorClientModule.Key, typeof(DnDoctorClientModule));
            starter.AddComponent(DnFondClientModule.Key, typeof(DnFondClientModule));
            starter.AddComponent(DnSmoClientModule.Key, typeof(DnSmoClientModule));
            starter.AddComponent(DoctorClientModule.Key, typeof(DoctorClientModule));
            starter.AddComponent(FondClientModule.Key, typeof(FondClientModule));
            starter.AddComponent(HospitalizationControlMoClientModule.Key, typeof(HospitalizationControlMoClientModule));
            starter.AddComponent(ISZLClientCommandUIHandler.Key, typeof(ISZLClientCommandUIHandler));
            starter.AddComponent(ListsClientModule.Key, typeof(ListsClientModule));
            starter.AddComponent(LocalAdminClientModule.Key, typeof(LocalAdminClientModule));
            starter.AddComponent(RecommendationClientModule.Key, typeof(RecommendationClientModule));
            starter.AddComponent(SmoClientModule.Key, typeof(SmoClientModule));
            starter.AddComponent(SszClientModule.Key, typeof(SszClientModule));
            starter.AddComponent(SupervisorClientModule.Key, typeof(SupervisorClientModule));
            starter.AddComponent(SyncErrorsHandlingClientModule.Key, typeof(SyncErrorsHandlingClientModule));
            starter.AddComponent(SynchronizationClientModule.Key, typeof(SynchronizationClientModule));
            starter.AddComponent(ViolationSettingsClientModule.Key, typeof(ViolationSettingsClientModule));
            starter.AddComponent(ViolationsViewerClientModule.Key, typeof(ViolationsViewerClientModule));
            // DispLoadHandler supplies its own Key. The three handlers and the holder below get
            // keys made here from Name and a fixed string, so they must keep those exact strings.
            starter.AddComponent(Handlers.DispLoadHandler.Key, typeof(Handlers.DispLoadHandler));
            starter.AddComponent(new ComponentKey(Name, "HospitalizationFormHandler"), typeof(Handlers.HospitalizationFormHandler));
            starter.AddComponent(new ComponentKey(Name, "InsuredFormOpenHandler"), typeof(Handlers.InsuredFormOpenHandler));
            starter.AddComponent(new ComponentKey(Name, "MkbNamedRangeHandler"), typeof(Handlers.MkbNamedRangeHandler));
            starter.AddComponent(new ComponentKey(Name, "RegistrationComponentHolder"), typeof(Holders.RegistrationComponentHolder));

            // The RENNEDOR modules are added by this starter but under RENNEDOR's own keys, so
            // their IsLoaded checks keep working.
            starter.AddComponent(RENNEDOR.Client.OncologyClientModule.Key, typeof(RENNEDOR.Client.OncologyClientModule));
            starter.AddComponent(RENNEDOR.Client.SchetReestrsClientModule.Key, typeof(RENNEDOR.Client.SchetReestrsClientModule));
        }

        /// <summary>
        /// No work is done after start or around stop; all setup happens in BeforeStart and Start.
        /// </summary>
        public override void AfterStart()
        {
        }

        public override void BeforeStop()
        {
        }

        public override void Stop()
        {
        }
    }
}

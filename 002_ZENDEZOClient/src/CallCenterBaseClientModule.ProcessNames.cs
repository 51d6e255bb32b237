namespace ZENDEZO.Client
{
    /// <summary>The names of the processes the call-centre module's commands run (as InitializeModule and DefineCommands name them).</summary>
    public abstract partial class CallCenterBaseClientModule
    {
        /// <summary>The toolbar command that opens the search for an insured person ("Колл-центр").</summary>
        public const string KEY_PROC_FIND_INSURED_FORM = "FindInsuredForm";
        /// <summary>The command "Восстановить" of a deleted appeal.</summary>
        public const string PROC_RESTORE_APPEAL_TO_CALL_CENTER = "RestoreAppeal";
        /// <summary>The command "Удалить" of an appeal.</summary>
        public const string PROC_DELETE_APPEAL_TO_CALL_CENTER = "DeleteAppeal";
        /// <summary>The command "Закрыть обращение".</summary>
        public const string PROC_CLOSE_APPEAL_TO_CALL_CENTER = "CloseAppeal";
    }
}

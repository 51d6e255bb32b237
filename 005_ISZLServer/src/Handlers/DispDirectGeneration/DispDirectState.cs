namespace ISZL.Server.Handlers.DispDirectGeneration
{
    /// <summary>
    /// What the plan check says of one candidate row of the generation: it fills a group quota
    /// (Valid), it is carried forward with an exclusion reason but not counted (Excluded), or it
    /// is dropped (NotSuitable: no group of the plan takes it, or the group's quota is spent).
    /// </summary>
    public enum DispDirectState
    {
        NotSuitable,
        Valid,
        Excluded
    }
}

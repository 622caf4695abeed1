namespace DalneTro.CutOpening.Domain.Enums
{
    /// <summary>
    /// The duct and pipe categories whose openings have their own settings.
    /// </summary>
    public enum ElementCategory
    {
        RectDuct,
        RoundDuct,
        OvalDuct,
        FireProtection,
        PipesPlumb,
        PipesSanit,
        PipesHydro,
        PipesOther
    }
}

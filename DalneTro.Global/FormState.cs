namespace DalneTro.Global
{
    /// <summary>
    /// The state of a form, passed by the caller that opens it.
    /// </summary>
    public class FormState
    {
    }
}

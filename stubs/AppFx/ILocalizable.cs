// Replacement for the missing DVDVideoSoft framework (outside code): a form the localisation
// manager re-applies its resources to when the culture changes.
namespace DVDVideoSoft.AppFx
{
    public interface ILocalizable
    {
        /// <summary>Called after the form's resources were re-applied in the given culture.</summary>
        void SetCulture(string culture);

        void OnSystemThemeChanged(bool visualStylesEnabled);
    }
}

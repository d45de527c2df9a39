/// <summary>
/// Groups the language-persisting system and the localization-rebuilding system, added in that
/// order.
/// </summary>
public sealed class LocalizationSystems : Feature
{
	public LocalizationSystems(Contexts contexts)
	{
		Add(new LanguageUserDataSystem(contexts));
		Add(new UpdateLocalizationSystem(contexts));
	}
}

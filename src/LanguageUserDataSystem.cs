/*
 * Keeps the unique Language value in PlayerPrefs. Initialize loads the saved name into the
 * context, or the system language if none is saved. Every later add or replace of Language writes
 * the name back.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class LanguageUserDataSystem : ReactiveSystem<AppEntity>, IInitializeSystem
{
	readonly Contexts _contexts;

	const string Key = "GameKit.Localization.Language";

	public LanguageUserDataSystem(Contexts contexts)
		: base(contexts.app) => _contexts = contexts;

	protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) =>
		context.CreateCollector(AppMatcher.Language);

	protected override bool Filter(AppEntity entity) => entity.hasLanguage;

	public void Initialize()
	{
		var defaultLanguage = Application.systemLanguage.ToString();
		// The fallback is the enum name of the system language, so an English system with nothing
		// saved gives "English".
		var language = PlayerPrefs.GetString(Key, defaultLanguage);
		_contexts.app.SetLanguage(language);
	}

	protected override void Execute(List<AppEntity> entities) =>
		PlayerPrefs.SetString(Key, _contexts.app.language.Value);
}

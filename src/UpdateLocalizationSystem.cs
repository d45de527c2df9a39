/*
 * Rebuilds the unique Localization component whenever Language is added or replaced. It pairs the
 * "base" text resource with the resource named after the current language.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class UpdateLocalizationSystem : ReactiveSystem<AppEntity>
{
	readonly Contexts _contexts;

	public UpdateLocalizationSystem(Contexts contexts)
		: base(contexts.app) => _contexts = contexts;

	protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) =>
		context.CreateCollector(AppMatcher.Language);

	protected override bool Filter(AppEntity entity) => entity.hasLanguage;

	protected override void Execute(List<AppEntity> entities)
	{
		var language = _contexts.app.language.Value;
		// When no TextAsset is named after the language, ?. passes null and every lookup falls
		// back to base. The "base" asset must exist, because its text is read without a null
		// check.
		_contexts.app.ReplaceLocalization(new Localization(Resources.Load<TextAsset>("base").text, Resources.Load<TextAsset>(language)?.text));
	}
}

/*
 * A unique app-context flag, read as areAdsDisabled, that makes interstitials and banners be
 * skipped.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, FlagPrefix("are")]
public sealed class AdsDisabledComponent : IComponent { }

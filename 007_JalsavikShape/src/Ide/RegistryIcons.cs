/*
 * Image-list keys for the registry tree's icons; the two value keys match the names the list view
 * registers.
 */
using System;

namespace Jalsavik.Shape.Ide
{
  internal class RegistryIcons
  {
    public const String TARGETSYSTEM = "TargetSystem";
    public const String KEY = "Key";
    public const String KEY_SEL = "KeySelected";
    public const String VALUETEXT = "ValueString";
    public const String VALUEBINARY = "ValueDword";
  }
}

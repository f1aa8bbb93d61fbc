/*
 * Chooses the bitmap shown for a part or a component. Both methods prefer a custom icon from
 * GlobalSettings when the part's Icon key is non-empty and present in the dictionary. Otherwise
 * they map the part type to a built-in resource image. The component version first checks the
 * sealed, locked and accident flags, which override any icon.
 */
namespace CALDARIO.LifeCheck
{
    public static class PartIcon
    {
        #region Methods

        /// <summary>
        /// A custom icon wins over the type mapping. A new Bitmap is built from the stored entry on
        /// every call, while the built-in images are returned from the resources as they are.
        /// </summary>
        public static System.Drawing.Bitmap GetIconForPart(Part part)
        {
            if (part.Icon != "" && GlobalSettings.Instance.CustomPartIcons.ContainsKey(part.Icon))
            {
                return new System.Drawing.Bitmap(GlobalSettings.Instance.CustomPartIcons[part.Icon]);
            }
            else
            {
                switch (part.PartType)
                {
                    case Part.PARTTYPE.Section:
                        return LifeCheck.Properties.Resources.section_32;
                    case Part.PARTTYPE.Assembly:
                        return LifeCheck.Properties.Resources.assembly_16;
                    case Part.PARTTYPE.Component:
                        return LifeCheck.Properties.Resources.part_16;
                    case Part.PARTTYPE.Sundry:
                        return LifeCheck.Properties.Resources.sundry_16;
                    case Part.PARTTYPE.Wheel:
                        return LifeCheck.Properties.Resources.wheel;
                    case Part.PARTTYPE.WheelSet:
                        return LifeCheck.Properties.Resources.wheelset;
                    case Part.PARTTYPE.ServiceKit:
                        return LifeCheck.Properties.Resources.servicekit_32;
                    // Part types without their own case fall back to the generic part image.
                    default:
                        return LifeCheck.Properties.Resources.part_16;
                }
            }
        }


        public static System.Drawing.Bitmap GetIconForComponent(Component component)
        {
            // The flags are tested in order, so a sealed component always gets blackbox_32. A
            // component that is both locked and marked as an accident gets lock_48, because
            // IsLocked is checked before Accident.
            if (component.IsSealed)
            {
                return LifeCheck.Properties.Resources.blackbox_32;
            }
            else if (component.IsLocked)
            {
                return LifeCheck.Properties.Resources.lock_48;
            }
            else if (component.Accident)
            {
                return LifeCheck.Properties.Resources.accident_48;
            }
            else
            {
                if (component.Part.Icon != "" && GlobalSettings.Instance.CustomPartIcons.ContainsKey(component.Part.Icon))
                {
                    return new System.Drawing.Bitmap(GlobalSettings.Instance.CustomPartIcons[component.Part.Icon]);
                }
                else
                {
                    // This uses the same mapping as GetIconForPart, except that the Component type
                    // and the default case return component_16 rather than part_16.
                    switch (component.Part.PartType)
                    {
                        case Part.PARTTYPE.Section:
                            return LifeCheck.Properties.Resources.section_32;
                        case Part.PARTTYPE.Assembly:
                            return LifeCheck.Properties.Resources.assembly_16;
                        case Part.PARTTYPE.Component:
                            return LifeCheck.Properties.Resources.component_16;
                        case Part.PARTTYPE.Sundry:
                            return LifeCheck.Properties.Resources.sundry_16;
                        case Part.PARTTYPE.Wheel:
                            return LifeCheck.Properties.Resources.wheel;
                        case Part.PARTTYPE.WheelSet:
                            return LifeCheck.Properties.Resources.wheelset;
                        case Part.PARTTYPE.ServiceKit:
                            return LifeCheck.Properties.Resources.servicekit_32;
                        default:
                            return LifeCheck.Properties.Resources.component_16;
                    }
                }
            }
        }

        #endregion
    }
}

/*
 * Describes one difference between a template and a component tree. A remove carries the template
 * part to delete; an add carries the component to insert and the template part that becomes its
 * parent.
 */
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class BuildTemplateChange
    {
        public enum OPERATION
        {
            remove,
            add
        };

        public BuildTemplatePart BuildTemplatePart { get; set; }

        public OPERATION Operation { get; set; }

        public Component Component { get; set; }

        public BuildTemplateChange(OPERATION operation, BuildTemplatePart buildTemplatePart, Component component)
        {
            this.Operation = operation;
            this.Component = component;
            BuildTemplatePart = buildTemplatePart;
        }

        /// <summary>
        /// A remove reads the part number from BuildTemplatePart and an add reads it from
        /// Component, so each kind needs that member set.
        /// </summary>
        public override string ToString()
        {
            string msg;

            if (Operation == OPERATION.remove)
            {
                msg = "Part '" + BuildTemplatePart.Part.PartNumber + "' REMOVED";
            }
            else
            {
                msg = "Part '" + Component.Part.PartNumber + "' ADDED";
            }

            return msg;
        }

    }
}

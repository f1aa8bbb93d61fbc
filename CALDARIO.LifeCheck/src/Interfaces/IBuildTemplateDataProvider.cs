/*
 * Declares storage for build templates, their parts and their components, covering listing,
 * adding, updating, deleting, lookup and in-use queries. The static import lets TemplateType be
 * written without its BuildTemplate prefix.
 */
using static CALDARIO.LifeCheck.BuildTemplate;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IBuildTemplateDataProvider
    {
        bool BuildTemplateInUse(int id);
        /// <summary>
        /// Takes the template type and a flag for listing retired templates, alongside the separate
        /// retire call below.
        /// </summary>
        BuildTemplates EnumerateBuildTemplates(TemplateType ofType, bool retiredOnly);
        BuildTemplates EnumerateBuildTemplateForPart(int partId);
        int BuildTemplateAdd(BuildTemplate template);
        void BuildTemplateUpdate(BuildTemplate template);
        void BuildTemplateDelete(BuildTemplate template);
        void BuildTemplateRetire(BuildTemplate template);
        BuildTemplate GetBuildTemplate(int id);
        BuildTemplate GetBuildTemplate(string name);
        BuildTemplate GetBuildTemplateForChassis(string name);
        /// <summary>
        /// Lists one chassis template's parts under the given parent id.
        /// </summary>
        BuildTemplateParts EnumerateChassisTemplateParts(int templateChassisId, int parentId);
        int TemplatePartAdd(BuildTemplatePart item);
        void TemplatePartRemove(BuildTemplatePart partToRemove);
        void TemplatePartUpdate(BuildTemplatePart item);
        BuildTemplatePart GetTemplatePart(int id);
        BuildTemplateParts TemplatePartEnumerateForPart(int partId);
        BuildTemplateParts TemplatePartEnumerateForPartClass(int partClassId);
        /// <summary>
        /// These setters change a single field, the comment or the optional flag, by template part
        /// id, without passing a whole item the way TemplatePartUpdate does.
        /// </summary>
        void TemplatePartSetComment(int templatePartId, string comment);
        void TemplatePartSetOptional(int templatePartId, bool set);
        bool TemplatePartIsAllocated(int id);

        /// <summary>
        ///     Enumerate all template components that match the name.
        /// </summary>
        BuildTemplateComponents EnumerateTemplateComponents(int templateId, string name);

        int TemplateComponentAdd(BuildTemplateComponent item);
        void TemplateComponentUpdate(BuildTemplateComponent item);
        void TemplateComponentDelete(BuildTemplateComponent item);
        /// <summary>
        /// Component lookup works by template component id, or via GetTemplateComponentForComponent
        /// by an id that the next removal call also takes.
        /// </summary>
        BuildTemplateComponent GetTemplateComponent(int id);
        BuildTemplateComponent GetTemplateComponentForComponent(int id);
        void TemplateComponentRemoveForComponent(int id);
    }
}

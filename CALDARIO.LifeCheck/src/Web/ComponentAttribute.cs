/*
 * Carries one named field and its text value for the component identified by ComponentId.
 */
namespace CALDARIO.LifeCheck.Web {
    public class ComponentAttribute {
        public int ComponentId { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Starts with id zero and empty strings, so Field and Value are never null here.
        /// </summary>
        public ComponentAttribute() {
            ComponentId = 0;
            Field = string.Empty;
            Value = string.Empty;
        }

        public ComponentAttribute(int componentId, string field, string value) {
            ComponentId = componentId;
            Field = field;
            Value = value;
        }
    }
}

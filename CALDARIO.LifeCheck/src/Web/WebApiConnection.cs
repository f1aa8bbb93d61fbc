/*
 * Base data connection whose constructor turns PrefixIdWithTable on for every instance.
 */
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Web {
    public class WebApiConnection: CALDARIODataConnection {
        public WebApiConnection() {
            PrefixIdWithTable = true;
        }
    }
}

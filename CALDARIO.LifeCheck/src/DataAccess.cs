/*
 * An empty abstract base class whose protected constructor allows creation only through derived
 * classes.
 */
using Renci.SshNet;

namespace CALDARIO.LifeCheck.DataAccess {
    public abstract class DataAccess {

        protected DataAccess() {

        }
    }
}

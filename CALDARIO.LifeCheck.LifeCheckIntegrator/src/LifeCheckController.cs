/*
 * Base class for the service's controllers, giving each one the owning service, its configuration,
 * the event log and a worker thread field, with Start and Stop left to subclasses.
 */
using System.Diagnostics;
using System.Threading;

namespace CALDARIO.LifeCheck.LifeCheckIntegrator
{
    public abstract class LifeCheckController
    {
        protected LifeCheckIntegratorService _service = null;
        protected LifeCheckServiceConfiguration _serviceConfiguration = new LifeCheckServiceConfiguration();
        protected EventLog _eventLog = null;
        protected Thread _mainThread = null;

        public bool MainThreadStopped = false;

        public abstract void Start();
        public abstract void Stop();

        public LifeCheckController(LifeCheckIntegratorService service, EventLog eventLog)
        {
            _service = service;
            // Replaces the default configuration created by the field initializer with the
            // service's own.
            _serviceConfiguration = _service.ServiceConfiguration;
            _eventLog = eventLog;
        }
    }
}

using System;
using System.Collections.Generic;
using torneTec.Common.BusData.Model.Interfaces;
using torneTec.Common.BusData.Checker.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Public class that is used to check bus data objects in a customization.
    /// A check gateway implements all interfaces to be compatible with both
    /// model interface and data model interface.
    /// 
    /// If some element needs to be checked, the corresponding event should be
    /// registered. The handlers are called before the element is created; if
    /// any of them returns false, the element is not created.
    /// </summary>
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        // Handlers of the explicit create events of this part, one field per event.
        private SignalInstanceCreateEvent_Handler signalInstanceCreateEvent;
        private ISignalCreateEvent_Handler iSignalCreateEvent;
        private ISignalGroupCreateEvent_Handler iSignalGroupCreateEvent;
        private SystemSignalCreateEvent_Handler systemSignalCreateEvent;
        private SystemSignalGroupCreateEvent_Handler systemSignalGroupCreateEvent;
        private SignalGroupRequirementCreateEvent_Handler signalGroupRequirementCreateEvent;
        private OrderedSignalCreateEvent_Handler orderedSignalCreateEvent;
        private CodingCreateEvent_Handler codingCreateEvent;
        private CompuMethodCreateEvent_Handler compuMethodCreateEvent;
        private UnitCreateEvent_Handler unitCreateEvent;
        private UnitSpecCreateEvent_Handler unitSpecCreateEvent;
        private UnitGroupCreateEvent_Handler unitGroupCreateEvent;
        private PhysicalDimensionCreateEvent_Handler physicalDimensionCreateEvent;
        private ScaleConstraintCreateEvent_Handler scaleConstraintCreateEvent;
        private CompuScaleCreateEvent_Handler compuScaleCreateEvent;
        private SystemCreateEvent_Handler systemCreateEvent;
        private PncMappingCreateEvent_Handler pncMappingCreateEvent;

        #region IModelCreate Member
        /// <summary>
        /// Creates an IPDU instance only when the shared check and the IPDU-instance handlers both
        /// let it pass. The checks run in that fixed order and stop at the first refusal.
        /// </summary>
        public bool CreateIPDUInstance(string id, IPDUInstanceParams iPDUInstanceParams)
        {
            // The check starts as true, so that with no handlers registered the creation goes
            // straight through to the target model.
            bool check = true;

            // The shared call comes first and gets only the entity kind and the parameters, never
            // the id. If it returns false, the type-specific handlers below are never invoked.
            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.IPDUInstance, iPDUInstanceParams);
            }
            // The type-specific handlers run only after the shared call has passed. When several
            // handlers are combined in IPDUInstanceCreateEvent, the delegate call returns only the value of the last
            // handler in its invocation list, so that last value alone decides the outcome.
            if (check && IPDUInstanceCreateEvent != null)
            {
                check = IPDUInstanceCreateEvent(id, iPDUInstanceParams);
            }
            // A refusal returns false without touching the target model. A caller cannot tell this
            // refusal apart from a false returned by the target model itself.
            if (!check)
            {
                return false;
            }
            else
            {
                // The target model is reached only when every check present has passed, or when no
                // check is registered at all. If a handler throws, the exception propagates and
                // this line is never reached.
                return targetModel.CreateIPDUInstance(id, iPDUInstanceParams);
            }
        }

        /// <summary>
        /// Occurs when a signal instance is about to be created.
        /// </summary>
        public event SignalInstanceCreateEvent_Handler SignalInstanceCreateEvent
        {
            // Subscription uses a compare-and-swap loop instead of a lock, so concurrent add and
            // remove calls on the same event never lose a handler.
            add
            {
                SignalInstanceCreateEvent_Handler prevHandler;
                SignalInstanceCreateEvent_Handler newHandler;
                // The loop retries until no other thread has replaced signalInstanceCreateEvent between the read and the
                // swap. Each pass rebuilds the combined delegate from the latest value.
                do
                {
                    prevHandler = signalInstanceCreateEvent;
                    // Delegate.Combine never changes prevHandler, because delegates are immutable
                    // and it returns a new list. Combining with a null prevHandler simply yields
                    // value, so the first subscriber needs no special case.
                    newHandler = (SignalInstanceCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref signalInstanceCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            // Removal mirrors the add loop, with the same retry-until-unchanged rule.
            remove
            {
                SignalInstanceCreateEvent_Handler prevHandler;
                SignalInstanceCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = signalInstanceCreateEvent;
                    // Delegate.Remove drops the last occurrence of value only. Removing a handler
                    // that is not registered leaves the list unchanged. Removing the only handler
                    // yields null, which the Create method treats as "no check registered".
                    newHandler = (SignalInstanceCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref signalInstanceCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a signal instance if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="signalInstanceParams">The signal instance parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateSignalInstance(string id, SignalInstanceParams signalInstanceParams)
        {
            // Starting at true makes an absent shared check and an absent signal-instance handler
            // both count as a pass.
            bool check = true;

            // The shared check runs before the type-specific one and receives the entity kind
            // instead of the id.
            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.SignalInstance, signalInstanceParams);
            }
            // Runs only if the shared check passed. With several handlers subscribed, only the
            // last handler's return value is kept.
            if (check && signalInstanceCreateEvent != null)
            {
                check = signalInstanceCreateEvent(id, signalInstanceParams);
            }
            // A refusal skips the target model entirely, so nothing is created.
            if (!check)
            {
                return false;
            }
            else
            {
                // The result of the target model is passed through unchanged, so false here may
                // also come from the model itself.
                return targetModel.CreateSignalInstance(id, signalInstanceParams);
            }
        }

        /// <summary>
        /// Occurs when a I-Signal is about to be created.
        /// </summary>
        public event ISignalCreateEvent_Handler ISignalCreateEvent
        {
            // Uses the same lock-free compare-and-swap subscription as the other events, here on
            // iSignalCreateEvent.
            add
            {
                ISignalCreateEvent_Handler prevHandler;
                ISignalCreateEvent_Handler newHandler;
                // Retries whenever iSignalCreateEvent changed between the read and the exchange.
                do
                {
                    prevHandler = iSignalCreateEvent;
                    newHandler = (ISignalCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref iSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                ISignalCreateEvent_Handler prevHandler;
                ISignalCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = iSignalCreateEvent;
                    newHandler = (ISignalCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref iSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a I-Signal if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="iSignalParams">The I-Signal parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateISignal(string id, ISignalParams iSignalParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.ISignal, iSignalParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && iSignalCreateEvent != null)
            {
                check = iSignalCreateEvent(id, iSignalParams);
            }
            // A refusal returns false before the target model is called.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateISignal(id, iSignalParams);
            }
        }

        /// <summary>
        /// Occurs when a signal group is about to be created.
        /// </summary>
        public event ISignalGroupCreateEvent_Handler ISignalGroupCreateEvent
        {
            // Uses the same lock-free subscription pattern on iSignalGroupCreateEvent.
            add
            {
                ISignalGroupCreateEvent_Handler prevHandler;
                ISignalGroupCreateEvent_Handler newHandler;
                // Retries until the exchange sees the iSignalGroupCreateEvent value it started from.
                do
                {
                    prevHandler = iSignalGroupCreateEvent;
                    newHandler = (ISignalGroupCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref iSignalGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                ISignalGroupCreateEvent_Handler prevHandler;
                ISignalGroupCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = iSignalGroupCreateEvent;
                    newHandler = (ISignalGroupCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref iSignalGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a I-Signal group if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="iSignalGroupParams">The I-Signal group parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateISignalGroup(string id, ISignalGroupParams iSignalGroupParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.ISignalGroup, iSignalGroupParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && iSignalGroupCreateEvent != null)
            {
                check = iSignalGroupCreateEvent(id, iSignalGroupParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateISignalGroup(id, iSignalGroupParams);
            }
        }

        /// <summary>
        /// Occurs when a system signal is about to be created.
        /// </summary>
        public event SystemSignalCreateEvent_Handler SystemSignalCreateEvent
        {
            // Uses the same lock-free subscription pattern on systemSignalCreateEvent.
            add
            {
                SystemSignalCreateEvent_Handler prevHandler;
                SystemSignalCreateEvent_Handler newHandler;
                // Retries until the exchange sees the systemSignalCreateEvent value it started from.
                do
                {
                    prevHandler = systemSignalCreateEvent;
                    newHandler = (SystemSignalCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                SystemSignalCreateEvent_Handler prevHandler;
                SystemSignalCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = systemSignalCreateEvent;
                    newHandler = (SystemSignalCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a system signal if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="systemSignalParams">The system signal parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateSystemSignal(string id, SystemSignalParams systemSignalParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.SystemSignal, systemSignalParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && systemSignalCreateEvent != null)
            {
                check = systemSignalCreateEvent(id, systemSignalParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateSystemSignal(id, systemSignalParams);
            }
        }

        /// <summary>
        /// Occurs when a system signal group is about to be created.
        /// </summary>
        public event SystemSignalGroupCreateEvent_Handler SystemSignalGroupCreateEvent
        {
            // Uses the same lock-free subscription pattern on systemSignalGroupCreateEvent.
            add
            {
                SystemSignalGroupCreateEvent_Handler prevHandler;
                SystemSignalGroupCreateEvent_Handler newHandler;
                // Retries until the exchange sees the systemSignalGroupCreateEvent value it started from.
                do
                {
                    prevHandler = systemSignalGroupCreateEvent;
                    newHandler = (SystemSignalGroupCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemSignalGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                SystemSignalGroupCreateEvent_Handler prevHandler;
                SystemSignalGroupCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = systemSignalGroupCreateEvent;
                    newHandler = (SystemSignalGroupCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemSignalGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a system signal group if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="systemSignalGroupParams">The system signal group parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateSystemSignalGroup(string id, SystemSignalGroupParams systemSignalGroupParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.SystemSignalGroup, systemSignalGroupParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && systemSignalGroupCreateEvent != null)
            {
                check = systemSignalGroupCreateEvent(id, systemSignalGroupParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateSystemSignalGroup(id, systemSignalGroupParams);
            }
        }

        /// <summary>
        /// Occurs when signal group requirements are about to be created.
        /// </summary>
        public event SignalGroupRequirementCreateEvent_Handler SignalGroupRequirementCreateEvent
        {
            // Uses the same lock-free subscription pattern on signalGroupRequirementCreateEvent.
            add
            {
                SignalGroupRequirementCreateEvent_Handler prevHandler;
                SignalGroupRequirementCreateEvent_Handler newHandler;
                // Retries until the exchange sees the signalGroupRequirementCreateEvent value it started from.
                do
                {
                    prevHandler = signalGroupRequirementCreateEvent;
                    newHandler = (SignalGroupRequirementCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref signalGroupRequirementCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                SignalGroupRequirementCreateEvent_Handler prevHandler;
                SignalGroupRequirementCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = signalGroupRequirementCreateEvent;
                    newHandler = (SignalGroupRequirementCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref signalGroupRequirementCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a signal group requirement if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="signalGroupRequirementParams">The signal group requirement parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateSignalGroupRequirement(string id, SignalGroupRequirementParams signalGroupRequirementParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.SignalGroupRequirement, signalGroupRequirementParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && signalGroupRequirementCreateEvent != null)
            {
                check = signalGroupRequirementCreateEvent(id, signalGroupRequirementParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateSignalGroupRequirement(id, signalGroupRequirementParams);
            }
        }

        /// <summary>
        /// Occurs when an ordered signal is about to be created.
        /// </summary>
        public event OrderedSignalCreateEvent_Handler OrderedSignalCreateEvent
        {
            // Uses the same lock-free subscription pattern on orderedSignalCreateEvent.
            add
            {
                OrderedSignalCreateEvent_Handler prevHandler;
                OrderedSignalCreateEvent_Handler newHandler;
                // Retries until the exchange sees the orderedSignalCreateEvent value it started from.
                do
                {
                    prevHandler = orderedSignalCreateEvent;
                    newHandler = (OrderedSignalCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref orderedSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                OrderedSignalCreateEvent_Handler prevHandler;
                OrderedSignalCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = orderedSignalCreateEvent;
                    newHandler = (OrderedSignalCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref orderedSignalCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates an ordered signal if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="orderedSignalParams">The ordered signal parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateOrderedSignal(string id, OrderedSignalParams orderedSignalParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.OrderedSignal, orderedSignalParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && orderedSignalCreateEvent != null)
            {
                check = orderedSignalCreateEvent(id, orderedSignalParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateOrderedSignal(id, orderedSignalParams);
            }
        }

        /// <summary>
        /// Occurs when a coding is about to be created.
        /// </summary>
        public event CodingCreateEvent_Handler CodingCreateEvent
        {
            // Uses the same lock-free subscription pattern on codingCreateEvent.
            add
            {
                CodingCreateEvent_Handler prevHandler;
                CodingCreateEvent_Handler newHandler;
                // Retries until the exchange sees the codingCreateEvent value it started from.
                do
                {
                    prevHandler = codingCreateEvent;
                    newHandler = (CodingCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref codingCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                CodingCreateEvent_Handler prevHandler;
                CodingCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = codingCreateEvent;
                    newHandler = (CodingCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref codingCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates an coding if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="codingParams">The coding parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateCoding(string id, CodingParams codingParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.Coding, codingParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && codingCreateEvent != null)
            {
                check = codingCreateEvent(id, codingParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateCoding(id, codingParams);
            }
        }

        /// <summary>
        /// Occurs when a compu method is about to be created.
        /// </summary>
        public event CompuMethodCreateEvent_Handler CompuMethodCreateEvent
        {
            // Uses the same lock-free subscription pattern on compuMethodCreateEvent.
            add
            {
                CompuMethodCreateEvent_Handler prevHandler;
                CompuMethodCreateEvent_Handler newHandler;
                // Retries until the exchange sees the compuMethodCreateEvent value it started from.
                do
                {
                    prevHandler = compuMethodCreateEvent;
                    newHandler = (CompuMethodCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref compuMethodCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                CompuMethodCreateEvent_Handler prevHandler;
                CompuMethodCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = compuMethodCreateEvent;
                    newHandler = (CompuMethodCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref compuMethodCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a compu method if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="compuMethodParams">The compu method parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateCompuMethod(string id, CompuMethodParams compuMethodParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.CompuMethod, compuMethodParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && compuMethodCreateEvent != null)
            {
                check = compuMethodCreateEvent(id, compuMethodParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateCompuMethod(id, compuMethodParams);
            }
        }

        /// <summary>
        /// Occurs when a unit is about to be created.
        /// </summary>
        public event UnitCreateEvent_Handler UnitCreateEvent
        {
            // Uses the same lock-free subscription pattern on unitCreateEvent.
            add
            {
                UnitCreateEvent_Handler prevHandler;
                UnitCreateEvent_Handler newHandler;
                // Retries until the exchange sees the unitCreateEvent value it started from.
                do
                {
                    prevHandler = unitCreateEvent;
                    newHandler = (UnitCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                UnitCreateEvent_Handler prevHandler;
                UnitCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = unitCreateEvent;
                    newHandler = (UnitCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a unit if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="unitParams">The unit parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateUnit(string id, UnitParams unitParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.Unit, unitParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && unitCreateEvent != null)
            {
                check = unitCreateEvent(id, unitParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateUnit(id, unitParams);
            }
        }

        /// <summary>
        /// Occurs when a unit spec is about to be created.
        /// </summary>
        public event UnitSpecCreateEvent_Handler UnitSpecCreateEvent
        {
            // Uses the same lock-free subscription pattern on unitSpecCreateEvent.
            add
            {
                UnitSpecCreateEvent_Handler prevHandler;
                UnitSpecCreateEvent_Handler newHandler;
                // Retries until the exchange sees the unitSpecCreateEvent value it started from.
                do
                {
                    prevHandler = unitSpecCreateEvent;
                    newHandler = (UnitSpecCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitSpecCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                UnitSpecCreateEvent_Handler prevHandler;
                UnitSpecCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = unitSpecCreateEvent;
                    newHandler = (UnitSpecCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitSpecCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a unit spec if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="unitSpecParams">The unit spec parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateUnitSpec(string id, UnitSpecParams unitSpecParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.UnitSpec, unitSpecParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && unitSpecCreateEvent != null)
            {
                check = unitSpecCreateEvent(id, unitSpecParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateUnitSpec(id, unitSpecParams);
            }
        }

        /// <summary>
        /// Occurs when a unit group is about to be created.
        /// </summary>
        public event UnitGroupCreateEvent_Handler UnitGroupCreateEvent
        {
            // Uses the same lock-free subscription pattern on unitGroupCreateEvent.
            add
            {
                UnitGroupCreateEvent_Handler prevHandler;
                UnitGroupCreateEvent_Handler newHandler;
                // Retries until the exchange sees the unitGroupCreateEvent value it started from.
                do
                {
                    prevHandler = unitGroupCreateEvent;
                    newHandler = (UnitGroupCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                UnitGroupCreateEvent_Handler prevHandler;
                UnitGroupCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = unitGroupCreateEvent;
                    newHandler = (UnitGroupCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref unitGroupCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a unit group if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="unitGroupParams">The unit group parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateUnitGroup(string id, UnitGroupParams unitGroupParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.UnitGroup, unitGroupParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && unitGroupCreateEvent != null)
            {
                check = unitGroupCreateEvent(id, unitGroupParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateUnitGroup(id, unitGroupParams);
            }
        }

        /// <summary>
        /// Occurs when a physical dimension is about to be created.
        /// </summary>
        public event PhysicalDimensionCreateEvent_Handler PhysicalDimensionCreateEvent
        {
            // Uses the same lock-free subscription pattern on physicalDimensionCreateEvent.
            add
            {
                PhysicalDimensionCreateEvent_Handler prevHandler;
                PhysicalDimensionCreateEvent_Handler newHandler;
                // Retries until the exchange sees the physicalDimensionCreateEvent value it started from.
                do
                {
                    prevHandler = physicalDimensionCreateEvent;
                    newHandler = (PhysicalDimensionCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref physicalDimensionCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                PhysicalDimensionCreateEvent_Handler prevHandler;
                PhysicalDimensionCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = physicalDimensionCreateEvent;
                    newHandler = (PhysicalDimensionCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref physicalDimensionCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a physical dimension if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="physicalDimensionParams">The physical dimension parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreatePhysicalDimension(string id, PhysicalDimensionParams physicalDimensionParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.PhysicalDimension, physicalDimensionParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && physicalDimensionCreateEvent != null)
            {
                check = physicalDimensionCreateEvent(id, physicalDimensionParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreatePhysicalDimension(id, physicalDimensionParams);
            }
        }

        /// <summary>
        /// Occurs when a scale constraint is about to be created.
        /// </summary>
        public event ScaleConstraintCreateEvent_Handler ScaleConstraintCreateEvent
        {
            // Uses the same lock-free subscription pattern on scaleConstraintCreateEvent.
            add
            {
                ScaleConstraintCreateEvent_Handler prevHandler;
                ScaleConstraintCreateEvent_Handler newHandler;
                // Retries until the exchange sees the scaleConstraintCreateEvent value it started from.
                do
                {
                    prevHandler = scaleConstraintCreateEvent;
                    newHandler = (ScaleConstraintCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref scaleConstraintCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                ScaleConstraintCreateEvent_Handler prevHandler;
                ScaleConstraintCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = scaleConstraintCreateEvent;
                    newHandler = (ScaleConstraintCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref scaleConstraintCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a scale constraint if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="scaleConstraintParams">The scale constraint parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateScaleConstraint(string id, ScaleConstraintParams scaleConstraintParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.ScaleConstraint, scaleConstraintParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && scaleConstraintCreateEvent != null)
            {
                check = scaleConstraintCreateEvent(id, scaleConstraintParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateScaleConstraint(id, scaleConstraintParams);
            }
        }

        /// <summary>
        /// Occurs when a compu scale is about to be created.
        /// </summary>
        public event CompuScaleCreateEvent_Handler CompuScaleCreateEvent
        {
            // Uses the same lock-free subscription pattern on compuScaleCreateEvent.
            add
            {
                CompuScaleCreateEvent_Handler prevHandler;
                CompuScaleCreateEvent_Handler newHandler;
                // Retries until the exchange sees the compuScaleCreateEvent value it started from.
                do
                {
                    prevHandler = compuScaleCreateEvent;
                    newHandler = (CompuScaleCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref compuScaleCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                CompuScaleCreateEvent_Handler prevHandler;
                CompuScaleCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = compuScaleCreateEvent;
                    newHandler = (CompuScaleCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref compuScaleCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a compu scale if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="compuScaleParams">The compu scale parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateCompuScale(string id, CompuScaleParams compuScaleParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.CompuScale, compuScaleParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && compuScaleCreateEvent != null)
            {
                check = compuScaleCreateEvent(id, compuScaleParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateCompuScale(id, compuScaleParams);
            }
        }

        /// <summary>
        /// Occurs when a system is about to be created.
        /// </summary>
        public event SystemCreateEvent_Handler SystemCreateEvent
        {
            // Uses the same lock-free subscription pattern on systemCreateEvent.
            add
            {
                SystemCreateEvent_Handler prevHandler;
                SystemCreateEvent_Handler newHandler;
                // Retries until the exchange sees the systemCreateEvent value it started from.
                do
                {
                    prevHandler = systemCreateEvent;
                    newHandler = (SystemCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                SystemCreateEvent_Handler prevHandler;
                SystemCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = systemCreateEvent;
                    newHandler = (SystemCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref systemCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Creates a system if neither the common event nor the related event returns false.
        /// </summary>
        /// <param name="id">The element identifier.</param>
        /// <param name="systemParams">The system parameters.</param>
        /// <returns>Whether the checks were successful and the target model created the element</returns>
        public bool CreateSystem(string id, SystemParams systemParams)
        {
            // True by default, so creation proceeds when no check is registered.
            bool check = true;

            if (ElementCreateEvent != null)
            {
                check = ElementCreateEvent(EEntity.System, systemParams);
            }
            // Skipped when the shared check refused. Only the last subscribed handler's result
            // counts.
            if (check && systemCreateEvent != null)
            {
                check = systemCreateEvent(id, systemParams);
            }
            // Nothing is created in the target model on refusal.
            if (!check)
            {
                return false;
            }
            else
            {
                return targetModel.CreateSystem(id, systemParams);
            }
        }

        /// <summary>
        /// Occurs when a Pnc Mapping is about to be created.
        /// </summary>
        public event PncMappingCreateEvent_Handler PncMappingCreateEvent
        {
            // Uses the same lock-free subscription pattern on pncMappingCreateEvent.
            add
            {
                PncMappingCreateEvent_Handler prevHandler;
                PncMappingCreateEvent_Handler newHandler;
                // Retries until the exchange sees the pncMappingCreateEvent value it started from.
                do
                {
                    prevHandler = pncMappingCreateEvent;
                    newHandler = (PncMappingCreateEvent_Handler)Delegate.Combine(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref pncMappingCreateEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                PncMappingCreateEvent_Handler prevHandler;
                PncMappingCreateEvent_Handler newHandler;
                do
                {
                    prevHandler = pncMappingCreateEvent;
                    // Removing the only handler leaves pncMappingCreateEvent null. Removing a handler that was never
                    // added leaves it unchanged.
                    newHandler = (PncMappingCreateEvent_Handler)Delegate.Remove(prevHandler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref pncMappingCreateEvent, newHandler, prevHandler) != prevHandler);
            }
        }
        #endregion
    }
}

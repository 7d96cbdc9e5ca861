using System;
using System.Collections.Generic;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
	/// <summary>
	/// Manager which is responsible for invoking the required checks.
	/// </summary>
	internal partial class CheckManager : IChecker
	{
		#region Private Methods

		/// <summary>
		/// Checks whether the set slotId is unique or not.
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckKeySlotIdIsAvailable()
		{
			// Assumption: This flag will be necessary because the check must complete even if all checks are
			//             set to Ignore.
			bool checkFailed = false;
			// The indexer throws if this check has no entry, so it is only called while the check
			// is enabled.
			ECheckFailureBehavior failureBehavior = this.enabledChecks[ECheck.CheckKeySlotIdIsAvailable];

			ICollection<IECU> ecus = this.dataModelGateway.TargetModel.GetECUs();
			if (ecus != null)
			{
				// Maps each slot id to the distinct ECUs that use it, whether through a sent
				// FlexRay frame timing or a controller's key slot. A slot is free for a key only
				// when its list holds just the owning ECU.
				IDictionary<int, ICollection<IECU>> keySlotIdusage = new Dictionary<int, ICollection<IECU>>();
				foreach (IECU ecu in ecus)
				{
					foreach (IECUConnector connector in ecu.EcuConnectors)
					{
						foreach (IOutPort port in connector.OutPorts)
						{
							foreach (IFrameTriggering ft in port.FrameTriggerings)
							{
								IFlexRayFrameTriggering frft = ft as IFlexRayFrameTriggering;
								if (frft == null)
								{
									continue;
								}
								foreach (IAbsolutelyScheduledTiming timing in frft.AbsolutelyScheduledTimings)
								{
									if (timing.SlotId_isSet)
									{
										int slotId = timing.SlotId;
										if (!keySlotIdusage.ContainsKey(slotId))
										{
											keySlotIdusage.Add(
												slotId, new List<IECU>(2));
										}
										// One ECU may use the same slot through several ports or
										// timings. It is stored once so that Count counts ECUs,
										// not usages.
										if (!keySlotIdusage[slotId].Contains(ecu))
										{
											keySlotIdusage[slotId].Add(ecu);
										}
									}
								}
							}
						}
					}
					foreach (ICommunicationController comCont in ecu.CommunicationControllers)
					{
						if (comCont is IFlexRayCommunicationController)
						{
							IFlexRayCommunicationController flexRayCommunicationController
								= comCont as IFlexRayCommunicationController;
							if (flexRayCommunicationController.PKeySlotId_isSet)
							{
								int slotId = flexRayCommunicationController.PKeySlotId;
								if (!keySlotIdusage.ContainsKey(slotId))
								{
									keySlotIdusage.Add(
										slotId, new List<IECU>(2));
								}
								if (!keySlotIdusage[slotId].Contains(ecu))
								{
									keySlotIdusage[slotId].Add(ecu);
								}
							}
						}
					}
				}
				// Second pass: every usage must be recorded before any key slot is judged, so that
				// a clash with an ECU later in the list is still found.
				foreach (IECU ecu in ecus)
				{
					foreach (ICommunicationController comCont in ecu.CommunicationControllers)
					{
						if (comCont is IFlexRayCommunicationController)
						{
							IFlexRayCommunicationController currentComCont
								= comCont as IFlexRayCommunicationController;
							if (currentComCont.PKeySlotId_isSet)
							{
								int slotId = currentComCont.PKeySlotId;
								// Fails when another ECU shares this key slot, through its
								// controller or any FlexRay frame timing it sends. The ECU's own
								// entry was added in the first pass, so for a set key slot the
								// lookup cannot throw.
								if (!keySlotIdusage[slotId].Contains(ecu) || keySlotIdusage[slotId].Count > 1)
								{
									checkFailed = true;
									FireCheckFailedEvent(ECheck.CheckKeySlotIdIsAvailable, 50511,
										failureBehavior, new object[] {currentComCont},
										new string[] {currentComCont.PKeySlotId.ToString(), currentComCont.ID});
								}
							}
						}
					}
				}
			}

			// Failures are always reported. False is returned only under MessageAndAbort, so any
			// other behaviour still lets the model be accepted.
			if (checkFailed && failureBehavior == ECheckFailureBehavior.MessageAndAbort)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks whether all IPDUs referenced by the FlexRayFrameTriggerings with at least
		/// one slotID referenced belong to static frames and not dynamic ones.
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckDynamicMultiplexersOnly()
		{
			bool checkFailed = false;
			ECheckFailureBehavior failureBehavior = this.enabledChecks[ECheck.CheckDynamicMultiplexersOnly];

			// Frames that carry at least one multiplexed PDU. A frame carrying several such PDUs
			// is added more than once, which changes only the Contains cost.
			ICollection<IFrame> multiplexedFrames = new List<IFrame>(10);
			ICollection<IIPDUInstance> ipduInstances = this.dataModelGateway.TargetModel.GetIPDUInstances();
			if (ipduInstances != null)
			{
				foreach (IIPDUInstance ipduInstance in ipduInstances)
				{
					if (ipduInstance.IPDU is IMultiplexedIPDU && ipduInstance.Frame != null)
					{
						multiplexedFrames.Add(ipduInstance.Frame);
					}
				}
			}

			ICollection<IFlexRayFrameTriggering> frameTriggerings = this.dataModelGateway.TargetModel.GetFlexRayFrameTriggerings();
			if (frameTriggerings != null)
			{
				foreach (IFlexRayFrameTriggering frft in frameTriggerings)
				{
					IFrame currentFlexRayFrame = frft.Frame;

					if (currentFlexRayFrame == null
						|| !multiplexedFrames.Contains(currentFlexRayFrame)
						|| frft.Channel == null)
					{
						continue;
					}
					// Assumption: Actually we would need to check that the frame triggering
					//             belongs to a cluster and not to a point to point link, but
					//             because the frame triggering can only be configured for
					//             FlexRay, this is ensured.
					IFlexRayCluster cluster = frft.Channel.Cluster as IFlexRayCluster;
					// Without a static slot count, static slots cannot be told from dynamic ones,
					// so the triggering is skipped rather than reported.
					if (cluster == null || !cluster.GNumberOfStaticSlots_isSet)
					{
						continue;
					}
					int numberOfStaticSlots = cluster.GNumberOfStaticSlots;
					foreach (IAbsolutelyScheduledTiming stiming in frft.AbsolutelyScheduledTimings)
					{
						// Slot ids from 1 up to the static slot count are static slots. With 10
						// static slots, slot 10 fails and slot 11 is dynamic.
						if (stiming.SlotId_isSet && stiming.SlotId <= numberOfStaticSlots)
						{
							checkFailed = true;
							FireCheckFailedEvent(ECheck.CheckDynamicMultiplexersOnly,
								50690,
								failureBehavior, new object[] {frft.Frame}, new string[] {frft.Frame.ID});
							// One report per frame triggering is enough, so the remaining timings
							// are skipped.
							break;
						}
					}
				}
			}
			if (checkFailed && failureBehavior == ECheckFailureBehavior.MessageAndAbort)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks whether a communication controller is at least attached to two communication channels.
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckCommControllerChannelReferences()
		{
			bool checkFailed = false;
			ECheckFailureBehavior failureBehavior = this.enabledChecks[ECheck.CheckCommControllerChannelReferences];

			ICollection<ICommunicationController> commControllers = this.dataModelGateway.TargetModel.GetCommunicationControllers();
			if (commControllers != null)
			{
				foreach (ICommunicationController commController in commControllers)
				{
					// Controllers with zero or one channel are never reported. A FlexRay
					// controller may have two channels, any other type only one.
					if (commController.Channels != null && commController.Channels.Count >= 2)
					{
						if (commController is IFlexRayCommunicationController)
						{
							// The message argument names the allowed channel count for the
							// controller type.
							if (commController.Channels.Count > 2)
							{
								checkFailed = true;
								FireCheckFailedEvent(ECheck.CheckCommControllerChannelReferences,
									50710,
									failureBehavior, new object[] { commController},
									new string[] { commController.ID, "two communication channels" });
							}
							else if (commController.Channels[0].Cluster != null
								&& commController.Channels[1].Cluster != null
								&& commController.Channels[0].Cluster != commController.Channels[1].Cluster)
							{
								checkFailed = true;
								FireCheckFailedEvent(ECheck.CheckCommControllerChannelReferences,
									50711,
									failureBehavior, new object[] { commController},
									new string[] { commController.ID});
							}
						}
						else
						{
							checkFailed = true;
							FireCheckFailedEvent(ECheck.CheckCommControllerChannelReferences,
								50710,
								failureBehavior, new object[] { commController },
								new string[] { commController.ID, "one communication channel" });
						}
					}
				}
			}
			if (checkFailed && failureBehavior == ECheckFailureBehavior.MessageAndAbort)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks that the sum of the PDU payload lengths correspond to the payload length of its frame.
		/// Assumption: The check of this precondition is optional because there can be configurations
		/// where the fixed payload length set on frame level actually differ from the assembly
		/// of the PDU lengths. In that case nevertheless, it is important to check if the frame size in
		/// bit falls below the size needed for the signals (empirical evaluate test included as an 
		/// optional for each IPDU at each frame).
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckPDUAndSignalLength()
		{
			// The PDU and frame length checks share this pass, so the result records whether
			// either one wants to deny. None means neither did.
			ECheck failedCheck = ECheck.None;
			ICollection<IFrame> frames = this.dataModelGateway.TargetModel.GetFrames();
			if (frames != null)
			{
				// Assumption: It is done at the same time to avoid multiple iterations over the IPDU instances.
				Boolean isPDULengthCheckEnabled
					= this.enabledChecks.ContainsKey(ECheck.CheckPDULength);
				Boolean isFrameLengthCheckEnabled
					= this.enabledChecks.ContainsKey(ECheck.CheckFrameLength);

				foreach (IFrame frame in frames)
				{
					if (frame.PayloadLength_isSet && frame.IPDUInstances != null)
					{
						long calculatedFrameLength = 0;
						foreach (IIPDUInstance iPDUInstance in frame.IPDUInstances)
						{
							IIPDU iPDU = iPDUInstance.IPDU;
							if (iPDU != null && iPDU.PayloadLength_isSet)
							{
								long iPDULength = iPDU.PayloadLength;
								// A negative PDU length is left out of the frame sum and out of
								// the signal check.
								if (iPDULength >= 0)
								{
									// Assumption: If at least a pdu length could not be determined, the contributing
									//             sum is interpreted as zero instead of throwing an exception.
									calculatedFrameLength += iPDULength;
									
									if (isPDULengthCheckEnabled)
									{
										// If the IPDU is a StandardIPDU, the sum of the PDU payload lengths and
										// the sum of the length of all signalinstances at this PDU must be checked.
										IStandardIPDU standardPDU = iPDU as IStandardIPDU;
										if (standardPDU != null && standardPDU.SignalInstances != null)
										{
											long signalLengths = 0;
											foreach (ISignalInstance signalInstance in standardPDU.SignalInstances)
											{
												IISignal iSignal = signalInstance.Signal as IISignal;
												// Signals without a positive length add nothing. The
												// sum is in bits and is compared with the PDU length
												// as given.
												if (iSignal != null && iSignal.BitLength_isSet && iSignal.BitLength > 0)
												{
													signalLengths += iSignal.BitLength;
												}
											}
											if (signalLengths > iPDULength)
											{
												if (this.enabledChecks[ECheck.CheckPDULength]
													== ECheckFailureBehavior.MessageAndAbort)
												{
													failedCheck = ECheck.CheckPDULength;
												}
												FireCheckFailedEvent(ECheck.CheckPDULength,
													50060,
													this.enabledChecks[ECheck.CheckPDULength], new object[] {standardPDU},
													new string[] {standardPDU.ID});
											}
										}
									}
								}
							}
						}
						if (isFrameLengthCheckEnabled
							&& calculatedFrameLength > (frame.PayloadLength * 8L))
						{
							if (this.enabledChecks[ECheck.CheckFrameLength] == ECheckFailureBehavior.MessageAndAbort)
							{
								failedCheck = ECheck.CheckFrameLength;
							}
							FireCheckFailedEvent(ECheck.CheckFrameLength, 50061,
								this.enabledChecks[ECheck.CheckFrameLength], new object[] {frame},
								new string[] {frame.ID});
						}
					}


				}
			}
			if (failedCheck != ECheck.None)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks that the sum of all PDUs in one static slot for FlexRay channels do not exceed
		/// the statically defined payload length.
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckStaticFrameLength()
		{
			// Note: In this check it is not checked whether the fixed payload length
			//       is missing since this is already done by the above mentioned check.
			bool checkFailed = false;
			ECheckFailureBehavior failureBehavior = this.enabledChecks[ECheck.CheckStaticFrameLength];

			ICollection<IFlexRayCluster> flexRayClusters = this.dataModelGateway.TargetModel.GetFlexRayClusters();
			if (flexRayClusters != null)
			{
				foreach (IFlexRayCluster cluster in flexRayClusters)
				{
					if (cluster.GNumberOfStaticSlots_isSet && cluster.GPayloadLengthStatic_isSet)
					{
						IList<IFrame> containedFrames = new List<IFrame>();
						int numberOfSlots = cluster.GNumberOfStaticSlots;
						// A negative static slot count skips the cluster. Zero slots means no slot
						// id can be static.
						if (0 <= numberOfSlots)
						{
							// The static payload length is counted in two-byte words, so 16 words
							// allow a frame of 32 bytes.
							int maxAllowedFrameLengthInBytes = cluster.GPayloadLengthStatic * 2;

							if (cluster.Channels != null)
							{
								foreach (IFlexRayChannel channel in cluster.Channels)
								{
									if (channel.FrameTriggerings != null)
									{
										foreach (IFlexRayFrameTriggering frft in channel.FrameTriggerings)
										{
											IFrame frame = frft.Frame;
											if (frame != null && frame.PayloadLength_isSet
												&& !containedFrames.Contains(frame) && frft.AbsolutelyScheduledTimings != null)
											{
												foreach (IAbsolutelyScheduledTiming timing in frft.AbsolutelyScheduledTimings)
												{
													if (timing.SlotId_isSet
														&& timing.SlotId <= numberOfSlots)
													{
														// A frame is judged once per cluster even when it is
														// triggered in several static slots or on both
														// channels. This list is recreated for each cluster.
														containedFrames.Add(frame);
														if (frame.PayloadLength <= maxAllowedFrameLengthInBytes)
														{
															// The first static timing decides, so a frame is
															// never reported twice.
															break;
														}
														FireCheckFailedEvent(ECheck.CheckStaticFrameLength,
															50080,
															failureBehavior, new object[] {frame},
															new string[] {frame.ID});
														checkFailed = true;
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if (checkFailed && failureBehavior == ECheckFailureBehavior.MessageAndAbort)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks whether all SignalInstances and PDUTriggerings belonging the ECUs receive-containers
		/// refers to the same ECUConnector and channel.
		/// </summary>
		/// <returns>True, if all checks performed successfully or no check is performed because it is 
		///          deactivated. False, if at least one check failed.</returns>
		private bool CheckConnectorReferencesIPDU()
		{
			// Holds the last check that failed under MessageAndAbort. A failure reported with any
			// other behaviour leaves it None.
			ECheck failedCheck = ECheck.None;
			// Assumption: It is done at the same time to avoid multiple iterations over the IPDU instances.
			//             An instance can reference with its signal instances another OutPort and InPort so its
			//             sensible to check these here.
			bool isIPDUReferencesConnectorCheckEnabled
				= this.enabledChecks.ContainsKey(ECheck.CheckPDUReferencesConnector);
			bool isSignalReferencesConnectorCheckEnabled
				= this.enabledChecks.ContainsKey(ECheck.CheckSignalReferencesConnector);

			ICollection<IECUConnector> ecuConnectors = this.dataModelGateway.TargetModel.GetECUConnectors();
			if (ecuConnectors != null)
			{
				foreach (IECUConnector connector in ecuConnectors)
				{
					// In-ports and out-ports get the same checks. Only the triggering side matched
					// for signals differs.
					CheckConnectorReferencesInternal(connector, connector.InPorts, ref failedCheck,
						isIPDUReferencesConnectorCheckEnabled, isSignalReferencesConnectorCheckEnabled);
					CheckConnectorReferencesInternal(connector, connector.OutPorts, ref failedCheck,
						isIPDUReferencesConnectorCheckEnabled, isSignalReferencesConnectorCheckEnabled);
				}
			}
			if (failedCheck != ECheck.None)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The common part of <see cref="CheckConnectorReferencesIPDU" ></see>
		/// is handled by this method (for both outputs and inputs).
		/// </summary>
		/// <typeparam name="T">The type specifying the connected object.</typeparam>
		/// <param name="ecuConnector">The parent connector where the port belongs as a triggerer.</param>
		/// <param name="ports">The list of ports contained.</param>
		/// <param name="failedCheck">The reference to the overall result indicator of the check.</param>
		/// <param name="isCheckConnectorReferencesIPDUEnabled">Indicator of whether the connector must be checked.</param>
		/// <param name="isCheckConnectorReferencesSignalEnabled">Indicator of whether the referenced IPDU and connector should
		///                                                       be checked against the referenced signal.</param>
		private void CheckConnectorReferencesInternal<T>(
			IECUConnector ecuConnector, ICollection<T> ports, ref ECheck failedCheck,
			bool isCheckConnectorReferencesIPDUEnabled, bool isCheckConnectorReferencesSignalEnabled)
			where T : IECUPort
		{
			if (ports != null)
			{
				foreach (T port in ports)
				{
					if (isCheckConnectorReferencesIPDUEnabled)
					{
						// Every PDU triggered on the port must be carried, directly or nested, by
						// each frame the port triggers.
						CheckConnectorReferencesIPDUInternal(port, ecuConnector, ref failedCheck);
					}
					if (isCheckConnectorReferencesSignalEnabled)
					{
						if (port.SignalInstances != null)
						{
							// The port type decides whether the triggering's OutPorts or its
							// InPorts must list this port.
							bool isOutPort = port is IOutPort;
							foreach (ISignalInstance si in port.SignalInstances)
							{
								bool isSignalInstanceConnectedToECUConnector = false;
								if (si.StandardIPDU != null)
								{
									IList<IIPDUTriggering> triggerings = si.StandardIPDU.IPDUTriggerings;
									// A signal whose PDU has no triggerings, or no PDU at all,
									// counts as not connected and is reported.
									if (triggerings != null && triggerings.Count > 0)
									{
										foreach (IIPDUTriggering ipduTriggering in triggerings)
										{
											if (ipduTriggering == null)
											{
												continue;
											}
											if (isOutPort)
											{
												if (ipduTriggering.OutPorts == null
													|| !ipduTriggering.OutPorts.Contains(port as IOutPort))
												{
													continue;
												}
												isSignalInstanceConnectedToECUConnector = true;
												break;
											}
											else
											{
												if (ipduTriggering.InPorts != null
													&& ipduTriggering.InPorts.Contains(port as IInPort))
												{
													isSignalInstanceConnectedToECUConnector = true;
													break;
												}
											}
										}
									}
								}
								if (!isSignalInstanceConnectedToECUConnector)
								{
									if (enabledChecks[ECheck.CheckSignalReferencesConnector]
										== ECheckFailureBehavior.MessageAndAbort)
									{
										failedCheck = ECheck.CheckSignalReferencesConnector;
									}
									// The PDU id may be null when the signal instance has no PDU.
									string pduId = null;
									if (si.StandardIPDU != null)
									{
										pduId = si.StandardIPDU.ID;
									}
									FireCheckFailedEvent(ECheck.CheckSignalReferencesConnector,
										50150,
										this.enabledChecks[ECheck.CheckSignalReferencesConnector],
										new object[] {si, si.StandardIPDU, port, ecuConnector},
										new string[] {si.ID, pduId, port.ID, ecuConnector.ID});
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The IPDU and connector part of <see cref="CheckConnectorReferencesInternal{T}(IECUConnector, ICollection{T}, ref ECheck, bool, bool)" ></see>
		/// is handled by this method (for both outputs and inputs).
		/// </summary>
		/// <param name="port">The port.</param>
		/// <param name="ecuConnector">The parent connector where the port belongs as a triggerer.</param>
		/// <param name="failedCheck">The reference to the overall result indicator of the check.</param>
		private void CheckConnectorReferencesIPDUInternal(IECUPort port, IECUConnector ecuConnector, ref ECheck failedCheck)
		{
			if (port != null && port.FrameTriggerings != null)
			{
				foreach (IFrameTriggering ecuFrameTriggering in port.FrameTriggerings)
				{
					if (ecuFrameTriggering == null)
					{
						continue;
					}
					IFrame currentFrame = ecuFrameTriggering.Frame;
					if (currentFrame != null)
					{
						// Collected again for each frame, because the port's PDUs are checked
						// against every frame separately.
						IList<IIPDU> collectedPDUs = new List<IIPDU>();
						if (currentFrame.IPDUInstances != null)
						{
							foreach (IIPDUInstance instance in currentFrame.IPDUInstances)
							{
								CollectIPDUsInternal(instance.IPDU, collectedPDUs);
							}
						}
						if (port.IPDUTriggerings != null)
						{
							foreach (IIPDUTriggering ipduTriggering in port.IPDUTriggerings)
							{
								// Only standard PDUs are checked. Multiplexed PDUs triggered on
								// the port are skipped.
								IStandardIPDU unknownPDU = ipduTriggering.IPDU as IStandardIPDU;
								if (unknownPDU != null && !collectedPDUs.Contains(unknownPDU))
								{
									if (this.enabledChecks[ECheck.CheckPDUReferencesConnector]
										== ECheckFailureBehavior.MessageAndAbort)
									{
										failedCheck = ECheck.CheckPDUReferencesConnector;
									}
									FireCheckFailedEvent(ECheck.CheckPDUReferencesConnector,
										50140,
										this.enabledChecks[ECheck.CheckPDUReferencesConnector],
										new object[] {unknownPDU, currentFrame, port, ecuConnector},
										new string[] {
											unknownPDU.ShortName, currentFrame.ShortName,
											port.ID, ecuConnector.ID
										});
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Collects recursively the IPDUs in <paramref name="ipdu"/> and adds the unique references to 
		/// <paramref name="collectedPDUs"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to collect all non-multiplexed and multiplexed PDUs in a tree-like structure. 
		/// </remarks>
		/// <param name="ipdu">The PDU to collect from either on first or more nested levels.</param>
		/// <param name="collectedPDUs">The collection of all yet found IPDUs.</param>
		private void CollectIPDUsInternal(IIPDU ipdu, ICollection<IIPDU> collectedPDUs)
		{
			if (ipdu != null)
			{
				// A multiplexed PDU itself is never added, only its static part and its switched
				// parts, so a port triggering only the inner PDUs matches.
				if (ipdu is IMultiplexedIPDU)
				{
					IMultiplexedIPDU multiplexedPDU = ipdu as IMultiplexedIPDU;
					if (multiplexedPDU.StaticDataSegment != null)
					{
						IStaticIPDUInstance staticDataIPDUInstance = multiplexedPDU.StaticDataSegment.StaticIPDUInstance;
						if (staticDataIPDUInstance != null)
						{
							IIPDU innerIpdu = staticDataIPDUInstance.IPDU;
							// The static segment PDU is added as found but is not descended into,
							// unlike the switched PDUs below.
							if (innerIpdu != null && !collectedPDUs.Contains(innerIpdu))
							{
								collectedPDUs.Add(innerIpdu);
							}
						}
					}
					if (multiplexedPDU.DynamicDataSegment != null
						&& multiplexedPDU.DynamicDataSegment.SwitchedIPDUInstances != null)
					{
						foreach (ISwitchedIPDUInstance instance in multiplexedPDU.DynamicDataSegment.SwitchedIPDUInstances)
						{
							IIPDU innerIpdu = instance.IPDU;
							if (innerIpdu != null && !collectedPDUs.Contains(innerIpdu))
							{
								collectedPDUs.Add(innerIpdu);
							}
							if (innerIpdu is IMultiplexedIPDU)
							{
								// Nested multiplexed PDUs are descended into. The multiplexed PDU
								// is also added itself first, and Contains keeps the list free of
								// duplicates.
								CollectIPDUsInternal(innerIpdu, collectedPDUs);
							}
						}
					}
				}
				else
				{
					if (!collectedPDUs.Contains(ipdu))
					{
						collectedPDUs.Add(ipdu);
					}
				}
			}
		}

		#endregion
	}
}

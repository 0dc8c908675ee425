/*
 * Builds an HL7 version 3 XML message in memory for one patient. The constructor creates the
 * Message root with its namespace declarations, a fixed set of header children and a
 * has_payload_ControlActEvent, and keeps that payload's interactionTarget element in a field. Each
 * AddTest call appends one ObservationEvent under that interactionTarget, using the stored patient
 * for identifiers and name. Tests appear in the order they are added, and nothing is ever removed.
 * ToString serialises the whole document, so its output includes every test added before the call.
 */
using System;
using System.Linq;
using System.Xml;

namespace RennoZa.HL7
{
    class V3
    {
        /// <summary>
        /// The one document every element is created from. Nodes must be created by this document
        /// before they can be appended to it.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Parent of every ObservationEvent. It is set once in the constructor so that AddTest can
        /// append to it directly without searching the tree.
        /// </summary>
        private XmlElement interactionTarget;
        /// <summary>
        /// The patient's PatientId, names and MI are read each time AddTest runs, not copied here,
        /// so later changes to the object show up in tests added afterwards.
        /// </summary>
        private HL7Patient patient;

        /**
         * Creates the V3 Message for the specified patient
         */
        public V3(HL7Patient patient)
        {
            doc = new XmlDocument();
            this.patient = patient;
            XmlElement fileRoot;

            // Sets the Root element of the Message
            fileRoot = doc.CreateElement("Message");

            // Declares the dt prefix that later xsi:type values such as dt:PQ, dt:PN and dt:IVL_PQ
            // refer to.
            XmlAttribute attrDt = doc.CreateAttribute("xmlns:dt");
            attrDt.Value = "urn:hl7-org:v3";
            fileRoot.SetAttributeNode(attrDt);

            // Declares the xsi prefix used by the xsi:type attributes on the payload,
            // interactionTarget and value elements.
            attrDt = doc.CreateAttribute("xmlns:xsi");
            attrDt.Value = "http://www.w3.org/2001/XMLSchema-instance";

            fileRoot.Attributes.Append(attrDt);
            doc.AppendChild(fileRoot);
            fileRoot.SetAttribute("xmlns", "urn:hl7-org:v3");

            // Sets the Properties of the Message as Child elements of the
            // message

            XmlElement element = doc.CreateElement("id");
            element.SetAttribute("extension", "CTRL-9876");
            element.SetAttribute("root", "2.24.750.2.937172.4433");

            fileRoot.AppendChild(element);

            element = doc.CreateElement("creation_time");
            // Uses the local clock at construction, with a literal T, no fractional seconds and no
            // zone. Later AddTest or ToString calls do not update it.
            element.SetAttribute("value", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            fileRoot.AppendChild(element);

            element = doc.CreateElement("version_id");
            element.InnerText = "3.0";
            fileRoot.AppendChild(element);

            element = doc.CreateElement("interaction_id");
            element.SetAttribute("extension", "RCMR_IN004410");
            element.SetAttribute("root", "2.24.750.2.937172");
            fileRoot.AppendChild(element);

            element = doc.CreateElement("processing_cd");
            element.SetAttribute("code", "P");
            fileRoot.AppendChild(element);

            element = doc.CreateElement("accept_ack_cd");
            element.SetAttribute("code", "ER");
            fileRoot.AppendChild(element);

            // Wrapper for the payload. response_cd, verifier and interactionTarget are placed
            // inside it, not on the root.
            XmlElement has_payload = doc.CreateElement("has_payload_ControlActEvent");
            has_payload.SetAttribute("xsi:type", "MCAI_HD700200");
            fileRoot.AppendChild(has_payload);

            element = doc.CreateElement("response_cd");
            element.SetAttribute("code", "N");
            has_payload.AppendChild(element);

            element = doc.CreateElement("verifier");
            has_payload.AppendChild(element);

            // The participant is appended to verifier before `element` is reused, so the id
            // created next goes into the participant.
            XmlElement participant = doc.CreateElement("participant_COCT_MT090100");
            element.AppendChild(participant);

            element = doc.CreateElement("id");
            element.SetAttribute("extension", "030-33-3333");
            element.SetAttribute("root", "2.24.750.2.937172.4433");
            participant.AppendChild(element);

            // This must run before any AddTest call, because AddTest appends every
            // ObservationEvent to this element.
            interactionTarget = doc.CreateElement("interactionTarget");
            interactionTarget.SetAttribute("xsi:type", "RCMR_MT004101");
            has_payload.AppendChild(interactionTarget);
        }

        public override string ToString()
        {
            // Serialises the full tree as a single string with no indentation. No XML declaration
            // node is added anywhere, so the output starts at Message.
            return doc.OuterXml;
        }

        /// <summary>
        /// Appends one ObservationEvent per call. value, units and the bounds are written exactly
        /// as passed, with no parsing or checks. units is shared by the value and by both bounds. A
        /// null bound leaves out its element.
        /// </summary>
        public void AddTest(string testName, string testCode, 
            string codeSystem, DateTime testTime, 
            string value, string units,
            string referenceLow,
            string referenceHigh)
        {
            XmlElement observationEvent = doc.CreateElement("ObservationEvent");
            interactionTarget.AppendChild(observationEvent);

            // The extension is the patient id, not an id for the test, so every ObservationEvent
            // for this patient carries the same extension.
            XmlElement element = doc.CreateElement("id");
            observationEvent.AppendChild(element);
            element.SetAttribute("extension", this.patient.PatientId);
            element.SetAttribute("root", "2.24.750.2.937172.4433");
            element.SetAttribute("assigningAuthorityName", "RennoZa");

            element = doc.CreateElement("cd");
            element.SetAttribute("code", testCode);
            element.SetAttribute("displayName", testName);
            element.SetAttribute("codeSystemName", codeSystem);
            observationEvent.AppendChild(element);

            element = doc.CreateElement("status_cd");
            element.SetAttribute("code", "completed");
            observationEvent.AppendChild(element);

            // effective_time and activity_time both center on the same testTime, formatted like
            // creation_time.
            element = doc.CreateElement("effective_time");
            observationEvent.AppendChild(element);
            
            XmlElement effectiveTimeCenter = doc.CreateElement("center");
            effectiveTimeCenter.SetAttribute("value", testTime.ToString("yyyy-MM-ddTHH:mm:ss"));
            element.AppendChild(effectiveTimeCenter);

            element = doc.CreateElement("activity_time");
            observationEvent.AppendChild(element);

            XmlElement activityTimeCenter = doc.CreateElement("center");
            activityTimeCenter.SetAttribute("value", testTime.ToString("yyyy-MM-ddTHH:mm:ss"));
            element.AppendChild(activityTimeCenter);

            element = doc.CreateElement("priority_cd");
            element.SetAttribute("code", "R");
            observationEvent.AppendChild(element);

            // Typed as a physical quantity: the number and its unit go in separate attributes.
            element = doc.CreateElement("value");
            element.SetAttribute("value", value);
            element.SetAttribute("xsi:type", "dt:PQ");
            element.SetAttribute("unit", units);
            observationEvent.AppendChild(element);

            // This local shadows the field, which is why the patient data below is read through
            // this.patient.
            XmlElement patient = doc.CreateElement("patient");
            observationEvent.AppendChild(patient);

            XmlElement patientPatient = doc.CreateElement("patient");
            patient.AppendChild(patientPatient);

            XmlElement patientId = doc.CreateElement("id");
            patientPatient.AppendChild(patientId);
            patientId.SetAttribute("extension", this.patient.PatientId);
            patientId.SetAttribute("root", "2.24.750.2.937172.4433");

            XmlElement patientPerson = doc.CreateElement("patient_Person");
            patientPatient.AppendChild(patientPerson);

            XmlElement ssn = doc.CreateElement("id");
            ssn.SetAttribute("extension", "");
            ssn.SetAttribute("root", "2.24.750.2.937172.4433");
            ssn.SetAttribute("assigningAuthorityName", "LA");
            // validTime takes only the date part of testTime. The time of day is dropped.
            ssn.SetAttribute("validTime", testTime.ToString("yyyy-MM-dd"));
            patientPerson.AppendChild(ssn);

            XmlElement name = doc.CreateElement("nm");
            name.SetAttribute("xsi:type", "dt:PN");
            name.SetAttribute("use", "L");
            patientPerson.AppendChild(name);

            XmlElement family = doc.CreateElement("family");
            name.AppendChild(family);
            family.InnerText = this.patient.LastName;

            XmlElement given = doc.CreateElement("given");
            name.AppendChild(given);
            given.InnerText = this.patient.FirstName;

            // A second given element holds the middle initial, so nm always has two given
            // children, even when MI is empty.
            given = doc.CreateElement("given");
            name.AppendChild(given);
            given.InnerText = this.patient.MI;

            // The range is built only when at least one bound is non-null. For example, low "3.5"
            // with high null gives referenceRange, then referenceObservationEventCriterion, then a
            // value holding only low with unit = units. When both bounds are null, the whole
            // referenceRange subtree is omitted.
            if (referenceHigh != null || referenceLow != null)
            {
                XmlElement referenceRange = doc.CreateElement("referenceRange");
                observationEvent.AppendChild(referenceRange);

                XmlElement referenceObs = doc.CreateElement("referenceObservationEventCriterion");
                referenceRange.AppendChild(referenceObs);

                XmlElement referenceValue = doc.CreateElement("value");
                referenceObs.AppendChild(referenceValue);
                referenceValue.SetAttribute("xsi:type", "dt:IVL_PQ");

                if (referenceLow != null)
                {
                    XmlElement low = doc.CreateElement("low");
                    low.SetAttribute("value", referenceLow);
                    low.SetAttribute("unit", units);
                    referenceValue.AppendChild(low);
                }

                if (referenceHigh != null)
                {
                    XmlElement high = doc.CreateElement("high");
                    high.SetAttribute("value", referenceHigh);
                    high.SetAttribute("unit", units);
                    referenceValue.AppendChild(high);
                }

            }
            
        }
    }
}

/*
 * Holds the in-memory model of a symptom-checking session. RenriRixFlowChart is the root: its
 * constructor fills every collection and child object, so a new chart has no null members. A
 * Diagnosis keeps an ordered list of DiagnosisAction steps. Each step is tagged with a
 * DiagnosisActionType and carries an APIContent holding a call's URL, request, response and user
 * input. Symptom.GetSpeechToType_Text maps a SpeechToTextApiType to the type string. The FAQ,
 * vitals and checkpoint response classes share the same text and response_type shape.
 */
using System;
using System.Collections.Generic;

namespace GarleVan.AppModels
{
    public class FaqResponse
    {
        public string text { set; get; }
        public string response_type { set; get; }
    }

    public class VitalsResponse
    {
        public string text { set; get; }
        public string response_type { set; get; }
    }

    public class CheckPointResponse
    {
        public string text { set; get; }
        public string response_type { set; get; }
    }

    public class LoginViewWindowState
    {
        public bool IsClosed { set; get; }
    }

    /// <summary>
    /// Declares no members, so entries in a Steps list carry no data of their own.
    /// </summary>
    public class SymptomStep
    {
    }



    public class Symptom
    {
        /// <summary>
        /// Creating Steps here lets callers add steps without a null check.
        /// </summary>
        public Symptom()
        {
            Steps = new List<SymptomStep>();
        }
        public string SymptomText { get; set; }
        public List<SymptomStep> Steps { get; set; }

        public bool IsSubmitted { get; set; }
        public bool IsMultiQuestion { get; set; }

        /// <summary>
        /// Tests the argument against each value in turn and returns a fixed "type_N" string. The
        /// numbers do not match the enum's integer values: RecordSweetAlertResponse is value 4 but
        /// gives "type_6", and SubmitDiagnosis is value 5 but gives "type_5". NextDiagnosis (7)
        /// gives "type_9" and Refresh (9) gives "type_12". Any mapping must therefore go through
        /// this method rather than arithmetic on the enum.
        /// </summary>
        public static string GetSpeechToType_Text(SpeechToTextApiType speechToTextApiType )
        {
            // Every declared member has its own branch, so this starting value is kept only for an
            // integer cast outside the declared members, for example (SpeechToTextApiType)99.
            string type_Text = "type_1";

            if (speechToTextApiType == SpeechToTextApiType.SymtomEntry)
                type_Text = "type_1";

            else if (speechToTextApiType == SpeechToTextApiType.RecordYesNoSymtomQuestion)
                type_Text = "type_2";


            else if (speechToTextApiType == SpeechToTextApiType.RecordYesNoDiagnosis)
                type_Text = "type_3";


            else if (speechToTextApiType == SpeechToTextApiType.SubmitSymptom)
                type_Text = "type_4";


            else if (speechToTextApiType == SpeechToTextApiType.SubmitDiagnosis)
                type_Text = "type_5";


            else if (speechToTextApiType == SpeechToTextApiType.RecordSweetAlertResponse)
                type_Text = "type_6";


            else if (speechToTextApiType == SpeechToTextApiType.RedoDiagnosis)
                type_Text = "type_7";


            else if (speechToTextApiType == SpeechToTextApiType.ProceedToTreatment)
                type_Text = "type_8";

            else if (speechToTextApiType == SpeechToTextApiType.NextDiagnosis)
                type_Text = "type_9";


            else if (speechToTextApiType == SpeechToTextApiType.WorseningSymtoms)
                type_Text = "type_10";


            else if (speechToTextApiType == SpeechToTextApiType.ContactPrimayCarePhysician)
                type_Text = "type_11";


            else if (speechToTextApiType == SpeechToTextApiType.Refresh)
                type_Text = "type_12";


            else if (speechToTextApiType == SpeechToTextApiType.EndDiagnosisSession)
                type_Text = "type_13";
            else if (speechToTextApiType == SpeechToTextApiType.PrimaryCare)
                type_Text = "type_14";

            else if (speechToTextApiType == SpeechToTextApiType.NextMediicalHistory)
                type_Text = "type_15";

            return type_Text;
        }

    }


    /// <summary>
    /// Like Symptom, starts with an empty Steps list and an IsSubmitted flag, but has no text or
    /// multi-question flag.
    /// </summary>
    public class PrimarCare
    {
        public PrimarCare()
        {
            Steps = new List<SymptomStep>();
        }
        public List<SymptomStep> Steps { get; set; }
        public bool IsSubmitted { get; set; }
    }


    public class DiagnosisAction
    {
        /// <summary>
        /// APIData is created up front so callers can set its fields directly. UserInput on the
        /// action and APIData.UserInput are separate properties.
        /// </summary>
        public DiagnosisAction()
        {
            APIData = new APIContent();
        }
        public DiagnosisActionType ActionName { get; set; }
        public bool IsDone { get; set; }
        public APIContent APIData { get; set; }
        public string UserInput { get; set; }
    }
    public class Diagnosis
    {
        /// <summary>
        /// Actions starts empty rather than null; Id is left null until assigned.
        /// </summary>
        public Diagnosis()
        {
            Actions = new List<DiagnosisAction>();
        }
        public List<DiagnosisAction> Actions { get; set; }

        public bool IsSubmitted { get; set; }
        public string Id { get; set; }
    }
    public class RenriRixFlowChart
    {
        public RenriRixFlowChart()
        {
            Symptoms = new List<Symptom>();
            DiagnosisList = new List<Diagnosis>();
            // newSymptom and newDiagnosis are standalone instances; the constructor does not add
            // them to Symptoms or DiagnosisList.
            newSymptom = new Symptom();
            newDiagnosis = new Diagnosis();
            Primarycare = new PrimarCare();
        }
        public List<Symptom> Symptoms { get; set; }
        public List<Diagnosis> DiagnosisList { get; set; }
        public Symptom newSymptom { get; set; }

        public PrimarCare Primarycare { get; set; }

        public Diagnosis newDiagnosis { get; set; }

        /// <summary>
        /// These flags default to false, and nothing in this class derives them from the lists or
        /// their IsSubmitted values.
        /// </summary>
        public bool IsSymptomEntryDone { get; set; }
        public bool IsDiagnosisDone { get; set; }
        public bool IsCompleted { get; set; }
    }

    /// <summary>
    /// Declares no constructor, so all four strings start null.
    /// </summary>
    public class APIContent
    {
        public string URL { set; get; }
        public string RequestBody { set; get; }
        public string ResponseBody { set; get; }
        public string UserInput { set; get; }
    }

    public class MessageToDoctorThread
    {

        /// <summary>
        /// Private, with no accessor, so only this class can read it.
        /// </summary>
        List<ConvesionStep> steps;
        public MessageToDoctorThread()
        {
            // Seeds two steps, both with the text "Do you mean". Their OrderNo stays 0 and IsDone
            // stays false.
            steps = new List<ConvesionStep>();
            steps.Add(new ConvesionStep() { Type = "DoctorName", Text = "Do you mean" });
            steps.Add(new ConvesionStep() { Type = "RepeatDoctorName", Text = "Do you mean" });

        }
    }
    public class ConvesionStep
    {
        public string Type { set; get; }
        public string Text { set; get; }
        /// <summary>
        /// Defaults to 0 when not set, as in the two seeded steps.
        /// </summary>
        public int OrderNo { set; get; }
        public bool IsDone { set; get; }
    }
}

/*
 * Declares the enumerations that label flow-chart steps and their status. DiagnosisActionType is
 * the type of DiagnosisAction.ActionName in Symptom.cs. CheckpointType defaults to None, its first
 * member.
 */
namespace GarleVan.AppModels
{
    public enum ActionType
    {
        SpeechToTextApiCall_SymtomEntry,
        SpeechToTextApiCall_QuestionReply,
        SpeechToTextApiCall_Submit,
        ResponseCollectorApiCall,
        MultiquestionApiCall,
        SweetAlert

    }


    public enum ActionStatus
    {
        NotStarted,
        Completed
    }

    /// <summary>
    /// Each DiagnosisAction in a Diagnosis is tagged with one of these values and records whether
    /// that step is done.
    /// </summary>
    public enum DiagnosisActionType
    {
        QuestionEntry,

        QuestionReply,


        SweetAlert_NewSymptomEntry,
        SweetAlert_SymptomMatch_Entry,
        SweetAlert_SymptomNotMatch_Entry,
        SweetAlert_ProceedtoTreatment_Entry,

        Submit_Diagnosis_Questions,

        SweetAlert_Worsening_Symptom,
        SweetAlert_Contact_PrimaryCarePhysician
    }

    public enum CheckpointType
    {
        None,
        FAQ,
        SymptomChecker,
        Reserved,
        Ignore,
        Vitals,
    }
}

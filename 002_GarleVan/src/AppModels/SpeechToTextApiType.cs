/*
 * Lists the speech-to-text request kinds. Symptom.GetSpeechToType_Text turns each one into a
 * "type_N" string, and N does not follow this declaration order.
 */
namespace GarleVan.AppModels
{
    public enum SpeechToTextApiType
    {
        SymtomEntry,
        RecordYesNoSymtomQuestion,
        RecordYesNoDiagnosis,
        SubmitSymptom,
        RecordSweetAlertResponse,
        SubmitDiagnosis,
        RedoDiagnosis,
        NextDiagnosis,
        ProceedToTreatment,
        Refresh,
        WorseningSymtoms,
        ContactPrimayCarePhysician,
        EndDiagnosisSession,
        PrimaryCare,
        NextMediicalHistory
    }
}

/*
 * Checks that Symptom.GetSpeechToType_Text returns the expected code string for each listed
 * SpeechToTextApiType value. Each InlineData row runs as its own test case.
 */
using GarleVan.AppModels;
using Xunit;

namespace GarleVan.Tests
{
    public class SymptomTests
    {
        [Theory]
        [InlineData(SpeechToTextApiType.SymtomEntry, "type_1")]
        [InlineData(SpeechToTextApiType.SubmitDiagnosis, "type_5")]
        [InlineData(SpeechToTextApiType.RecordSweetAlertResponse, "type_6")]
        [InlineData(SpeechToTextApiType.ProceedToTreatment, "type_8")]
        [InlineData(SpeechToTextApiType.NextDiagnosis, "type_9")]
        [InlineData(SpeechToTextApiType.Refresh, "type_12")]
        [InlineData(SpeechToTextApiType.NextMediicalHistory, "type_15")]
        public void GetSpeechToType_Text_maps_each_type_to_its_code(SpeechToTextApiType type, string code)
        {
            // The expected value goes first so failure messages label expected and actual
            // correctly.
            Assert.Equal(code, Symptom.GetSpeechToType_Text(type));
        }
    }
}

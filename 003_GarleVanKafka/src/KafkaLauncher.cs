using RenriRix.Kafka;

namespace GarleVan.Kafka
{
    class KafkaLauncher
    {
        const string BootstrapServer =  "203.0.113.10:9093";
        const string TopicName = "testing";
        
        public void StartKafkaConsumer()
        {
            var kakfaConsumer = new KakfaConsumer(BootstrapServer);
            // Subscribe before starting to receive, so no early message arrives without a handler.
            kakfaConsumer.MessageReceived += KakfaConsumer_MessageReceived;
            kakfaConsumer.StartReceivingMessages(TopicName);
        }

        /// <summary>
        /// Each received message is accepted here and then discarded.
        /// </summary>
        private void KakfaConsumer_MessageReceived(object sender, string message)
        {}
    }
}

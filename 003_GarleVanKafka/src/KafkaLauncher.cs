/*
 * Subscribes a Kafka consumer to the fixed topic and prints each received message, attaching the
 * handler before receiving starts.
 */
using RenriRix.Kafka;

namespace GarleVan.Kafka
{
    class KafkaLauncher
    {
        const string BootstrapServer =  "203.0.113.10:9093";
        const string TopicName = "testing";
        
        public void StartKafkaConsumer()
        {
            // Only an unset variable falls back to the default server; an empty value still passes
            // through, since ?? replaces only null.
            var kafkaConsumer = new KafkaConsumer(System.Environment.GetEnvironmentVariable("KAFKA_BOOTSTRAP_SERVER") ?? BootstrapServer);
            kafkaConsumer.MessageReceived += KafkaConsumer_MessageReceived;
            kafkaConsumer.StartReceivingMessages(TopicName);
        }

        /// <summary>
        /// Each received message is written to the console.
        /// </summary>
        private void KafkaConsumer_MessageReceived(object sender, string message)
        {
            System.Console.WriteLine(message);
        }
    }
}

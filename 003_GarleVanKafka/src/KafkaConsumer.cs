/*
 * Wraps a Confluent.Kafka consumer in the fixed group, starting at the earliest offset when the
 * group has none stored, and raises MessageReceived with each message's string value from a
 * dedicated thread. Attach handlers, then call StartReceivingMessages.
 */
using System;
using System.Threading;
using Confluent.Kafka;

namespace RenriRix.Kafka
{
    public class KafkaConsumer
    {
        private readonly ConsumerConfig _config;

        public KafkaConsumer(string bootstrapServer)
        {
            _config = new ConsumerConfig
            {
                BootstrapServers = bootstrapServer,
                GroupId = "garlevan-kafka",
                AutoOffsetReset = AutoOffsetReset.Earliest
            };
        }

        public event EventHandler<string> MessageReceived;

        public void StartReceivingMessages(string topicName)
        {
            var consumer = new ConsumerBuilder<Ignore, string>(_config).Build();
            consumer.Subscribe(topicName);

            // A foreground thread, so the process keeps consuming after Main returns.
            new Thread(() =>
            {
                while (true)
                {
                    // Consume blocks until a message arrives, and handlers run on this consuming
                    // thread.
                    MessageReceived?.Invoke(this, consumer.Consume().Message.Value);
                }
            }).Start();
        }
    }
}

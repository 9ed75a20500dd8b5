/*
 * Sets up an in-memory mock Kafka cluster through a producer and writes two messages to partition
 * 0 of the testing topic. It then runs the consumer app as a separate process pointed at that
 * broker and checks its first four output lines.
 */
using Confluent.Kafka;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace GarleVan.Tests
{
    public class KafkaConsumerTests
    {
        [Fact]
        public async Task Consumer_prints_each_message_of_the_topic()
        {
            // librdkafka's mock cluster, held in memory by this producer.
            var config = new ProducerConfig();
            config.Set("test.mock.num.brokers", "1");
            using var producer = new ProducerBuilder<Null, string>(config).Build();
            var partition = new TopicPartition("testing", new Partition(0));
            await producer.ProduceAsync(partition, new Message<Null, string> { Value = "first" });
            await producer.ProduceAsync(partition, new Message<Null, string> { Value = "second" });
            using var admin = new DependentAdminClientBuilder(producer.Handle).Build();
            // The broker's host and port come from metadata because no address is configured for
            // the mock cluster here.
            var broker = admin.GetMetadata(TimeSpan.FromSeconds(10)).Brokers[0];

            var startInfo = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GarleVan.Kafka.dll"))
            {
                RedirectStandardOutput = true
            };
            startInfo.Environment["KAFKA_BOOTSTRAP_SERVER"] = $"{broker.Host}:{broker.Port}";
            using var consumer = Process.Start(startInfo);
            try
            {
                var lines = new List<string>();
                async Task ReadLines()
                {
                    // Stops after four lines or at end of stream, so a process that exits early
                    // ends the loop instead of hanging.
                    while (lines.Count < 4 && await consumer.StandardOutput.ReadLineAsync() is string line)
                        lines.Add(line);
                }
                // On timeout WaitAsync throws TimeoutException, which fails the test.
                await ReadLines().WaitAsync(TimeSpan.FromSeconds(60));

                Assert.Equal(new[] { "Kafka consumer starting..", "Kafka consumer started..", "first", "second" }, lines);
            }
            finally
            {
                // The consumer's receive loop never ends by itself, so the process must be killed.
                consumer.Kill();
            }
        }
    }
}

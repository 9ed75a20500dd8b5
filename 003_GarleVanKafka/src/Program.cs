/*
 * Entry point: prints a start notice, launches the consumer, then prints a second notice once that
 * call returns.
 */
using System;

namespace GarleVan.Kafka
{
  class Program
    {
        static void Main(string[] args)
        {
            System.Console.WriteLine("Kafka consumer starting..");
            KafkaLauncher kafkaLauncher = new KafkaLauncher();
            kafkaLauncher.StartKafkaConsumer();

            System.Console.WriteLine("Kafka consumer started..");
        }
    }
}

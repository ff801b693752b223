using System;
using System.IO;
using Xunit;
using XTxT.Example;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XTxT.Tests
{
    /// <summary>Starts the app as example/ does, with its database in a new temporary folder.</summary>
    public abstract class PhoneTest
    {
        protected readonly Phone Phone;

        protected PhoneTest()
        {
            // The database follows HOME, so each test starts with an empty XTxT.db3. HOME and the
            // static App.SQ_1 are shared by the whole process, so tests run one at a time.
            Environment.SetEnvironmentVariable("HOME", Directory.CreateTempSubdirectory().FullName);
            Phone = new Phone();
        }

        /// <summary>Runs the commands, with the answers that DisplayAlert reads, and returns the screen.</summary>
        protected string Run(string answers, params string[] commands)
        {
            // Each DisplayAlert reads one line of answers; when they run out, the alert counts as
            // declined.
            Console.SetIn(new StringReader(answers));
            foreach (var command in commands) Phone.Command(command);
            return Phone.Screen();
        }
    }
}

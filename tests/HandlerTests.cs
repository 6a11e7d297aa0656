/*
 * Checks the message handler base through a small gold handler: a matching message reaches Run,
 * while a message of another type and an exception thrown in Run each show up as an error log, not
 * as a thrown exception. The constructor resets the world and hooks the engine log. Dispose
 * unhooks it so later tests stop feeding this list.
 */
using System;
using System.Collections.Generic;
using ETHotfix;
using ETModel;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class HandlerTests : IDisposable
    {
        /// <summary>
        /// Error-level log conditions in arrival order; the test reads them by index.
        /// </summary>
        private readonly List<string> errors = new List<string>();

        public HandlerTests()
        {
            World.Fresh();
            Application.logMessageReceived += this.OnLog;
        }

        public void Dispose() => Application.logMessageReceived -= this.OnLog;

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Error)
            {
                this.errors.Add(condition);
            }
        }

        private class GoldHandler : AMHandler<Actor_UpdateUserGold>
        {
            public readonly List<long> Seen = new List<long>();

            protected override ETTask Run(ETModel.Session session, Actor_UpdateUserGold message)
            {
                // A negative value throws so the test can see a failure inside Run reported
                // through the log.
                if (message.AllGold < 0)
                {
                    throw new InvalidOperationException("negative gold");
                }
                this.Seen.Add(message.AllGold);
                return ETTask.CompletedTask;
            }
        }

        [Fact]
        public void AHandlerRunsItsOwnTypeAndLogsOtherTypesAndFailures()
        {
            GoldHandler handler = new GoldHandler();
            Assert.Equal(typeof(Actor_UpdateUserGold), handler.GetMessageType());
            // Coroutine starts the task without awaiting it, so the assertions just below rely on
            // Handle finishing synchronously here.
            handler.Handle(null, new Actor_UpdateUserGold { AllGold = 12 }).Coroutine();
            Assert.Equal(new[] { 12L }, handler.Seen);
            Assert.Empty(this.errors);

            handler.Handle(null, new Actor_UpdateUserRedDiamond()).Coroutine();
            // Assert.Single also proves the matching call before logged nothing.
            Assert.Contains("Actor_UpdateUserRedDiamond to Actor_UpdateUserGold", Assert.Single(this.errors));

            handler.Handle(null, new Actor_UpdateUserGold { AllGold = -1 }).Coroutine();
            Assert.Contains("negative gold", this.errors[1]);
            Assert.Equal(new[] { 12L }, handler.Seen);
        }
    }
}

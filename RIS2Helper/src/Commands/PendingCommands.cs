/*
 * Keeps in-flight commands in one process-wide concurrent dictionary keyed by command id, and
 * wakes the thread waiting on a command once it completes or faults. Add stores a command,
 * Complete or SetException signals it, and Remove drops it.
 */
using RIS2.Commands;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using RIS2.Resource;

namespace RIS2.Commands
{
    public static class PendingCommands
    {

        public static void Add(Guid cmdId, RIS2Command command)
        {            
            dictionary[cmdId] = command;
        }

        public static RIS2Command Get(Guid cmdId)
        {
            RIS2Command foo;
            // TryGetValue leaves foo at null when the id is missing, so an unknown id gives null
            // rather than an exception.
            dictionary.TryGetValue(cmdId, out foo);
            return foo;
        }

        public static void Remove(Guid cmdId)
        {
            dictionary.Remove(cmdId);
        }

        public static void SetException(Guid cmdId, string reason)
        {
            RIS2Command cmd;
            if (dictionary.TryGetValue(cmdId, out cmd))
            {
                // The fault details are written before the pulse, so the woken thread sees them
                // when it checks the command.
                cmd.HasThrownException = true;
                cmd.FaultReason = reason;
                System.Threading.Monitor.Enter(cmd);
                System.Threading.Monitor.Pulse(cmd);
                System.Threading.Monitor.Exit(cmd);
            }
        }

        public static void Complete(Guid cmdId)
        {
            RIS2Command cmd;
            if (dictionary.TryGetValue(cmdId, out cmd))
            {                
                // Pulse may only be called while holding the object's lock, hence the Enter and
                // Exit around it; it wakes one thread waiting on the command object.
                System.Threading.Monitor.Enter(cmd);
                System.Threading.Monitor.Pulse(cmd);
                System.Threading.Monitor.Exit(cmd);
            } 
        }

        private static IDictionary<Guid, RIS2Command> dictionary = new ConcurrentDictionary<Guid, RIS2Command>();
    }
}

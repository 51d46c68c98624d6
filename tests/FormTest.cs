using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zallavel.Software.Framework.Windows.Forms.Components;
using Zallavel.Software.Framework.Windows.Forms.WinTools;

namespace Zallavel.ETL.Tests
{
    /// <summary>
    /// Telas abertas numa sessão do framework de teste, sobre bancos SQLite numa pasta de conexões temporária.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected readonly SqliteDatabases Databases = new SqliteDatabases();
        protected readonly TestTools Tools = new TestTools();

        public virtual void Dispose()
        {
            Databases.Dispose();
        }

        /// <summary>
        /// Null when no message has been shown yet.
        /// </summary>
        protected string LastMessage
        {
            get { return Tools.Messages.LastOrDefault(); }
        }

        /// <summary>
        /// Processa as mensagens da tela até a condição valer (no máximo 30 s).
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            // The condition is checked before each pump, so it returns at once if it already
            // holds. After 30 s it throws instead of hanging the run.
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > limit)
                    throw new TimeoutException();
                // DoEvents runs pending UI handlers on this thread. The 20 ms sleep keeps the loop
                // from spinning at full CPU.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Controle do designer (campo privado) de uma tela.
        /// </summary>
        protected static T Field<T>(object owner, string name)
        {
            // Walks the base types because GetField with NonPublic does not return private fields
            // declared in a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // A misspelled control name fails here, not later as a null.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Clica no botão que abre o diálogo modal do tipo T e conduz o diálogo assim que ele estiver aberto.
        /// </summary>
        protected static void Drive<T>(Button opener, Action<T> drive) where T : Form
        {
            Drive(opener.PerformClick, drive);
        }

        protected static void Drive<T>(Action open, Action<T> drive) where T : Form
        {
            bool driven = false;
            EventHandler idle = null;
            // open() blocks while a modal dialog runs its own loop. Idle still fires inside that
            // loop, so this handler is what finds and drives the dialog. drive must close the
            // dialog, or open() never returns.
            idle = delegate
            {
                // Visible skips forms that are open but hidden.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Unsubscribe before driving so the handler runs only once, even if drive pumps
                // messages.
                Application.Idle -= idle;
                driven = true;
                drive(dialog);
            };
            Application.Idle += idle;
            open();
            // Also removes the handler when open() returned without ever showing a T.
            Application.Idle -= idle;
            Xunit.Assert.True(driven, typeof(T).Name + " não foi aberto");
        }

    }

    /// <summary>
    /// Serviços do framework da sessão nos testes: grava as mensagens e responde Sim/OK (ou a resposta dada).
    /// </summary>
    public sealed class TestTools : WindowsProcTools
    {
        public TestTools()
        {
            Messages = new List<string>();
            Answer = DialogResult.Yes;
        }

        public List<string> Messages { get; private set; }

        public DialogResult Answer { get; set; }

        public override DialogResult ShowMessage(string message, MessageType type)
        {
            Messages.Add(message);
            // Only YesNo and Question get Answer, which defaults to Yes. Every other message type
            // gets OK.
            return type == MessageType.YesNo || type == MessageType.Question ? Answer : DialogResult.OK;
        }
    }
}

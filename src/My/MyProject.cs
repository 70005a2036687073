using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace BraneVex.My
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHidden]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }

    [HideModuleName]
    internal static class MyProject
    {
        private static readonly ThreadSafeObjectProvider<MyComputer> computerProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> applicationProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User> userProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.User>();
        /// <summary>
        /// This is not readonly, unlike the other providers. Each thread still sees its own MyForms
        /// through the provider.
        /// </summary>
        private static ThreadSafeObjectProvider<MyForms> formsProvider = new ThreadSafeObjectProvider<MyForms>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> webServicesProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden]
            get { return computerProvider.GetInstance; }
        }

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden]
            get { return applicationProvider.GetInstance; }
        }

        [HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.User User
        {
            [DebuggerHidden]
            get { return userProvider.GetInstance; }
        }

        [HelpKeyword("My.Forms")]
        internal static MyForms Forms
        {
            [DebuggerHidden]
            get { return formsProvider.GetInstance; }
        }

        [HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices
        {
            [DebuggerHidden]
            get { return webServicesProvider.GetInstance; }
        }

        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed partial class MyForms
        {
            /// <summary>
            /// ThreadStatic and never initialised here, so it is null on every thread until set.
            /// </summary>
            [ThreadStatic]
            private static Hashtable formsBeingCreated;

            [EditorBrowsable(EditorBrowsableState.Never)]
            public about m_about;

            [EditorBrowsable(EditorBrowsableState.Never)]
            public Form1 m_Form1;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyForms()
            {
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T Instance) where T : System.Windows.Forms.Form, new()
            {
                if (Instance != null && !Instance.IsDisposed)
                {
                    return Instance;
                }
                if (formsBeingCreated == null)
                {
                    formsBeingCreated = new Hashtable();
                }
                else if (formsBeingCreated.ContainsKey(typeof(T)))
                {
                    throw new InvalidOperationException("The form " + typeof(T).Name + " refers to itself while it is being created.");
                }
                formsBeingCreated.Add(typeof(T), null);
                try
                {
                    return new T();
                }
                finally
                {
                    formsBeingCreated.Remove(typeof(T));
                }
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form
            {
                instance.Dispose();
                // The ref parameter lets the caller's field itself be reset, not just a local
                // copy.
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            public about about
            {
                [DebuggerHidden]
                get
                {
                    // The getter never returns null. It creates the form on first use or after it
                    // was set to null.
                    m_about = Create__Instance__<about>(m_about);
                    return m_about;
                }
                [DebuggerHidden]
                set
                {
                    // Assigning the current instance again, including null to an already cleared
                    // slot, does nothing.
                    if (ReferenceEquals(value, m_about))
                    {
                        return;
                    }
                    // Only null is accepted. It disposes the form and clears the field, so the
                    // next read of the property builds a fresh one.
                    if (value != null)
                    {
                        throw new ArgumentException("Only null may be assigned.");
                    }
                    // After disposal the field is reset to null, which lets the getter recreate
                    // the form on demand.
                    Dispose__Instance__<about>(ref m_about);
                }
            }

            public Form1 Form1
            {
                [DebuggerHidden]
                get
                {
                    // Same lazy rule as about. This instance is also the application's main form,
                    // so clearing it disposes the main window.
                    m_Form1 = Create__Instance__<Form1>(m_Form1);
                    return m_Form1;
                }
                [DebuggerHidden]
                set
                {
                    if (ReferenceEquals(value, m_Form1))
                    {
                        return;
                    }
                    if (value != null)
                    {
                        throw new ArgumentException("Only null may be assigned.");
                    }
                    Dispose__Instance__<Form1>(ref m_Form1);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyWebServices()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override bool Equals(object o)
            {
                return base.Equals(o);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            internal new Type GetType()
            {
                return typeof(MyWebServices);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                // Lazily creates a proxy only when the slot is null. Otherwise the existing one is
                // reused.
                if (instance == null)
                {
                    return Activator.CreateInstance<T>();
                }
                return instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance)
            {
                // Web service proxies are only dropped, never disposed, unlike forms.
                instance = default(T);
            }
        }

        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            /// <summary>
            /// ThreadStatic gives each thread its own instance, so "thread safe" means per-thread,
            /// not shared. A second thread gets a separate MyApplication, Form1 or Computer.
            /// </summary>
            [ThreadStatic]
            private static T instance;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public ThreadSafeObjectProvider()
            {
            }

            internal T GetInstance
            {
                [DebuggerHidden]
                get
                {
                    if (instance == null)
                    {
                        // Lazily creates the instance on first access. It needs a public
                        // parameterless constructor, which the new() constraint enforces.
                        instance = Activator.CreateInstance<T>();
                    }
                    return instance;
                }
            }
        }
    }
}

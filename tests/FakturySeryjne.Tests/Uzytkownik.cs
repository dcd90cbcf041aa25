using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Użytkownik przed ekranem: odpowiada na okna, które program otwiera modalnie (w kolejności kroków),
    /// i na komunikaty (MessageBox): kolejną zaplanowaną odpowiedzią albo przyciskiem domyślnym.
    /// Okno, którego nie przewidziano, zamyka i zgłasza jako błąd testu przy Dispose.
    /// </summary>
    public sealed class Uzytkownik : IDisposable
    {
        /// <summary>
        /// This is Mono's private message box form. The fields read below (msgbox_text, buttons,
        /// msgbox_default) are its private names too.
        /// </summary>
        static readonly Type s_MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        readonly List<KeyValuePair<Type, Action<Form>>> m_Kroki = new List<KeyValuePair<Type, Action<Form>>>();
        readonly Queue<DialogResult> m_Odpowiedzi = new Queue<DialogResult>();
        readonly HashSet<Form> m_Znane;
        readonly List<string> m_Bledy = new List<string>();

        /// <summary>Teksty komunikatów, które program pokazał.</summary>
        public readonly List<string> Komunikaty = new List<string>();

        public Uzytkownik()
        {
            // Windows already open when the user is created count as known, never as unexpected.
            m_Znane = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // Idle also fires inside the nested loop of ShowDialog. That is how a modal window
            // gets answered while the call that opened it is still running.
            Application.Idle += Patrz;
        }

        /// <summary>Gdy otworzy się okno T, wykonaj akcję (np. wpisz wartości i naciśnij OK).</summary>
        public Uzytkownik W<T>(Action<T> A_Akcja) where T : Form
        {
            // A step must be registered before the action that opens its window, because the
            // window is handled during that action.
            m_Kroki.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => A_Akcja((T)f)));
            return this;
        }

        /// <summary>Na kolejny komunikat odpowiedz tak.</summary>
        public Uzytkownik Odpowiedz(params DialogResult[] A_Odpowiedzi)
        {
            foreach (DialogResult odp in A_Odpowiedzi)
            {
                m_Odpowiedzi.Enqueue(odp);
            }
            return this;
        }

        /// <summary>W następnym oknie frmOkres (miesiąc albo przedział) ustaw daty i naciśnij OK.</summary>
        public Uzytkownik Okres(DateTime A_dtOd, DateTime? A_dtDo = null)
        {
            return W<frmOkres>(f =>
            {
                Kontrolka<DateTimePicker>(f, "dtpOd").Value = A_dtOd;
                if (A_dtDo != null)
                {
                    Kontrolka<DateTimePicker>(f, "dtpDo").Value = A_dtDo.Value;
                }
                f.AcceptButton.PerformClick();
            });
        }

        /// <summary>Okno, które program pokazuje niemodalnie w teście (np. otwierane przez test), nie jest nieprzewidziane.</summary>
        public void Znane(Form A_Form)
        {
            m_Znane.Add(A_Form);
        }

        void Patrz(object sender, EventArgs e)
        {
            // ToList takes a copy, because actions and Close change OpenForms while it is being
            // walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Hidden windows are skipped until shown, so a form created ahead of ShowDialog is
                // handled only once it becomes visible.
                if (!f.Visible || m_Znane.Contains(f))
                {
                    continue;
                }
                m_Znane.Add(f);
                // okno pokazywane ponownie (np. filtr, który program trzyma) jest znów nowym oknem
                f.VisibleChanged += (s, a) => m_Znane.Remove(f);

                if (f.GetType() == s_MessageBoxForm)
                {
                    Komunikaty.Add((string)s_MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    if (m_Odpowiedzi.Count > 0)
                    {
                        // Setting DialogResult closes the modal message box with that answer.
                        f.DialogResult = m_Odpowiedzi.Dequeue();
                    }
                    else
                    {
                        Button[] przyciski = (Button[])s_MessageBoxForm.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        // MessageBoxDefaultButton values are 0, 0x100 and 0x200. Shifting by 8
                        // gives index 0, 1 or 2 among the buttons actually present.
                        int nDomyslny = (int)(MessageBoxDefaultButton)s_MessageBoxForm.GetField("msgbox_default", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) >> 8;
                        // przyciski okna komunikatu Mono nie mają DialogResult: zamyka je kliknięcie
                        przyciski.Where(b => b != null).ElementAt(nDomyslny).PerformClick();
                    }
                    continue;
                }

                // The first registered step whose type fits is used, and W<Form> fits any window.
                // Steps of one type are consumed in the order they were added.
                int nKrok = m_Kroki.FindIndex(k => k.Key.IsInstanceOfType(f));
                if (nKrok < 0)
                {
                    m_Bledy.Add("Nieprzewidziane okno " + f.GetType().Name + " \"" + f.Text + "\"");
                    f.Close();
                    continue;
                }
                Action<Form> akcja = m_Kroki[nKrok].Value;
                // Each step serves exactly one window.
                m_Kroki.RemoveAt(nKrok);
                // okno zachowane przez program (np. filtr) po ukryciu może się pokazać znowu
                f.VisibleChanged += (s, a) => { if (!f.Visible) m_Znane.Remove(f); };
                try
                {
                    akcja(f);
                }
                catch (Exception ex)
                {
                    // The error is kept and the window closed so that the modal call returns. The
                    // test learns of it at Dispose.
                    m_Bledy.Add(f.GetType().Name + ": " + ex);
                    f.Close();
                }
            }
        }

        public void Dispose()
        {
            Application.Idle -= Patrz;
            if (m_Bledy.Count > 0)
            {
                // This is thrown from Dispose at the end of a using block. If the block already
                // threw, this exception replaces that one.
                throw new InvalidOperationException(string.Join(Environment.NewLine, m_Bledy));
            }
        }

        /// <summary>Kontrolka okna po nazwie (pola okien są prywatne jak w projektancie).</summary>
        public static T Kontrolka<T>(Control A_Okno, string A_Nazwa) where T : Control
        {
            // Nested controls are searched too. Single throws when the name is missing or appears
            // more than once.
            return (T)A_Okno.Controls.Find(A_Nazwa, true).Single();
        }

        /// <summary>Wywołuje prywatną metodę okna (obsługę zdarzenia) tak, jak zrobiłoby to kliknięcie.</summary>
        public static object Kliknij(object A_Okno, string A_Metoda, params object[] A_Argumenty)
        {
            MethodInfo metoda = A_Okno.GetType().GetMethod(A_Metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                // When no arguments are given for a method that takes parameters, (null,
                // EventArgs.Empty) is passed as sender and event args.
                return metoda.Invoke(A_Okno, (A_Argumenty.Length > 0 || metoda.GetParameters().Length == 0) ? A_Argumenty : new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Unwrapped so the caller sees the handler's own exception, e.g. for
                // Assert.ThrowsAny.
                throw ex.InnerException;
            }
        }

        /// <summary>Prywatne pole okna.</summary>
        public static T Pole<T>(object A_Okno, string A_Nazwa)
        {
            // GetField on the runtime type finds that type's own fields and public inherited ones,
            // not private fields of a base class.
            return (T)A_Okno.GetType().GetField(A_Nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(A_Okno);
        }

        /// <summary>Naciska przycisk paska albo pozycję menu okna.</summary>
        public static void Nacisnij(object A_Okno, string A_Pole)
        {
            Pole<ToolStripItem>(A_Okno, A_Pole).PerformClick();
        }

        /// <summary>Wybiera pozycję listy rozwijanej okna (ComboBox albo ToolStripComboBox) o tym tekście, tak jak myszą.</summary>
        public static void Wybierz(object A_Okno, string A_Lista, string A_Tekst)
        {
            ComboBox cmb = Rozwijana(A_Okno, A_Lista);
            // Compares trimmed display text exactly, and the first match wins.
            int nPozycja = cmb.Items.Cast<object>().Select(o => cmb.GetItemText(o).Trim()).ToList().IndexOf(A_Tekst);
            if (nPozycja < 0)
            {
                throw new ArgumentException("Brak pozycji \"" + A_Tekst + "\" na liście " + A_Lista);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, just as a mouse choice does.
            cmb.SelectedIndex = nPozycja;
        }

        /// <summary>Wybiera pozycję listy rozwijanej okna o tym numerze.</summary>
        public static void Wybierz(object A_Okno, string A_Lista, int A_nPozycja)
        {
            Rozwijana(A_Okno, A_Lista).SelectedIndex = A_nPozycja;
        }

        static ComboBox Rozwijana(object A_Okno, string A_Lista)
        {
            object lista = Pole<object>(A_Okno, A_Lista);
            // Any other field type ends in InvalidCastException.
            return lista as ComboBox ?? ((ToolStripComboBox)lista).ComboBox;
        }
    }
}

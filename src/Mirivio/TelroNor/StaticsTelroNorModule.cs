using System;
using Mirivio.Business;
using Mirivio.Core;
using Mirivio.CRM;
using Mirivio.Handel;
using Mirivio.Kasa;

namespace Mirivio.TelroNor
{
  [System.CodeDom.Compiler.GeneratedCode("Mirivio.Generator", "4")]
  public static class StaticsTelroNorModule {
        public static TelroNorModule GetTelroNor(this Session session) {
          return TelroNorModule.GetInstance(session);
        }
      
        public static TResult Record<TResult>(this IRecordInvoker<Gm24DefDokHan, TResult> row, Action<TelroNorModule.Gm24DefDokHanRecord> action) {
          return row.InvokeAction((Delegate)action, delegate(Record rec, Delegate act) {
          ((Action<TelroNorModule.Gm24DefDokHanRecord>)act)((TelroNorModule.Gm24DefDokHanRecord)rec);
          });
        }
      
        public static TResult Record<TResult>(this IRecordInvoker<Gm24Kontrahent, TResult> row, Action<TelroNorModule.Gm24KontrahentRecord> action) {
          return row.InvokeAction((Delegate)action, delegate(Record rec, Delegate act) {
          ((Action<TelroNorModule.Gm24KontrahentRecord>)act)((TelroNorModule.Gm24KontrahentRecord)rec);
          });
        }
    }
}

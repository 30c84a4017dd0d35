/*
 * Saves and restores chosen fields of objects as mementos kept in a one-table DataSet. The table
 * is loaded from Memento.xml at initialization and written back on unload. CreateMementoSate
 * collects every instance field marked with MementoFieldAttribute into a MementoState, and
 * SaveMemento serializes it with BinaryFormatter into a row keyed by its Identifier. GetMemento
 * and SetMemntoState reverse that path. SaveMemento, RemoveMemento, SetMemntoState and GetMemento
 * swallow exceptions, so a failed save or restore gives the caller no error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalmeDor.Memento;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Reflection;
using System.ComponentModel.Design;

namespace ZalmeDor.Services.Memento
{
    class DSMemento : DataSet
    {
        public DSMemento()
        {
            DataTable dtMementos = new DataTable("Mementos");

            // Identifier is the primary key, which lets Rows.Find look rows up and keeps each
            // identifier to one row. Column order matters because the service addresses the
            // columns as row[0] and row[1].
            DataColumn dc = dtMementos.Columns.Add("Identifier", typeof(String));
            dtMementos.PrimaryKey = new DataColumn[] { dc };
            dtMementos.Columns.Add("Memento", typeof(byte[]));

            Tables.Add(dtMementos);
        }
    }

    public class MementoService : AbstractService, IMementoService
    {
        private DSMemento m_DSMemento;
        /// <summary>
        /// Full path of the XML store, in the application's base directory.
        /// </summary>
        private string m_MementoFile = string.Empty;
        public MementoService()
        {
            m_DSMemento = new DSMemento();
            // set memento file here.
            m_MementoFile = AppDomain.CurrentDomain.BaseDirectory + "Memento.xml";
        }

        public override void InitializeService(ConfigCollection  config)
        {
            base.InitializeService(config);
            if (File.Exists(m_MementoFile))
            {
                // IgnoreSchema reads the data into the schema built by DSMemento and discards XML
                // that does not fit it. A missing file leaves the table empty.
                m_DSMemento.ReadXml(m_MementoFile, XmlReadMode.IgnoreSchema);
            }
            m_isInitialize = true; 
        }

        protected override void OnUnload()
        {
            if (m_DSMemento != null)
            {
                // The file is rewritten with all rows on unload, so changes made since
                // initialization exist only in memory until then.
                m_DSMemento.WriteXml(m_MementoFile, XmlWriteMode.IgnoreSchema);
            }
            base.OnUnload();
        }
        #region IMementoService Members

        public void SaveMemento(IMementoState iMementoState)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                BinaryFormatter fm = new BinaryFormatter();
                // The whole state object is serialized, so everything it holds must be
                // serializable, or the save fails silently in the catch below.
                fm.Serialize(ms, iMementoState);
                ms.Position = 0;

                byte[] toSaved = ms.ToArray();

                ms.Close();
                ms = null;

                // An existing row for the identifier is overwritten rather than a second row being
                // added.
                DataRow row = Mementos.Rows.Find(iMementoState.Identifier);

                if (row != null)
                {
                    row[1] = toSaved;
                    row.AcceptChanges();
                    Mementos.AcceptChanges();
                }
                else
                {
                    row = Mementos.NewRow();
                    row[0] = iMementoState.Identifier;
                    row[1] = toSaved;
                    Mementos.Rows.Add(row);
                }
            }
            catch 
            {
            }
        }

        public void RemoveMemento(string memetoIdentifier)
        {
            try
            {
                // Unknown identifiers return quietly.
                DataRow row = Mementos.Rows.Find(memetoIdentifier);

                if (row == null)
                {
                    return;
                }
                Mementos.Rows.Remove(row);
                Mementos.AcceptChanges();
            }
            catch 
            {
            }
        }

        public void SetMemntoState(object obj, string mementoIdentifier)
        {
            try
            {
                // Does nothing when no memento exists or it cannot be read, leaving obj unchanged.
                IMementoState iMemento = GetMemento(mementoIdentifier);
                if (iMemento != null)
                {
                    SetMementoSate(obj, iMemento);
                }
            }
            catch 
            {
            }
        }

        #endregion

        #region 

        private DataTable Mementos
        {
            get
            {
                // The DataSet holds only the Mementos table built in DSMemento.
                return m_DSMemento.Tables[0];
            }
        }

        #endregion

        /// <summary>
        /// gets IMementoState 
        /// </summary>
        public IMementoState GetMemento(string memetoIdentifier)
        {
            IMementoState iState = null;

            try
            {
                DataRow row = Mementos.Rows.Find(memetoIdentifier);

                if (row == null)
                {
                    // A missing identifier returns null, just as a row that fails to deserialize
                    // does below.
                    return iState;
                }

                string key = (string)row[0];
                byte[] stored = (byte[])row[1];

                MemoryStream ms = new MemoryStream(stored);
                ms.Position = 0;
                BinaryFormatter bf = new BinaryFormatter();
                // Any failure here, such as stored bytes that no longer deserialize, results in
                // null rather than an exception.
                iState = (IMementoState)bf.Deserialize(ms);
            }
            catch(Exception)
            {
                iState = null;
            }

            return iState;
        }

        private bool IsMementoFiledAttribute(FieldInfo filed)
        {
            return Attribute.IsDefined(filed, typeof(MementoFieldAttribute));
        }

        public IMementoState CreateMementoSate(object obj)
        {
            Type t = obj.GetType();

            // Returns the runtime type's instance fields, public and non-public, but not private
            // fields declared in base classes, so such fields are neither saved nor restored.
            FieldInfo[] infos = t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            MementoState mMmontoState = new MementoState();

            foreach (FieldInfo info in infos)
            {
                if (IsMementoFiledAttribute(info))
                {
                    object objValue = info.GetValue(obj);
                    // The field name is the key, so renaming a marked field changes its key and
                    // older mementos no longer match it by name.
                    string key = info.Name;
                    mMmontoState.AddValue(key, objValue);
                }

            }

            return mMmontoState;
        }

        /// <summary>
        /// Only marked fields are touched. Each is set to whatever the state returns for its name,
        /// and a value whose type does not fit the field makes SetValue throw.
        /// </summary>
        public void SetMementoSate(object obj, IMementoState mState)
        {
            Type t = obj.GetType();

            FieldInfo[] infos = t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

            foreach (FieldInfo info in infos)
            {
                if (IsMementoFiledAttribute(info))
                {
                    object value = mState.GetValue(info.Name);
                    info.SetValue(obj, value);
                }
            }
        }


        #region IMementoService Members


        public void SaveMemento(object obj, string memetoIdentifier)
        {
            try
            {
                // Builds the state from obj, stamps it with the given identifier, then stores it
                // through the other overload, replacing any memento saved under the same
                // identifier.
                IMementoState iMemento = CreateMementoSate(obj);
                if (iMemento != null)
                {
                    iMemento.Identifier = memetoIdentifier;
                    SaveMemento(iMemento);
                }
            }
            catch 
            {
            }
        }

        #endregion
    }
}

// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// A data grid: rows from ItemsSource (a DataTable, DataView or any list), columns generated from
    /// the source's fields as AutoGenerateColumns says, shown by its View.
    /// </summary>
    public class GridControl : Control
    {
        private object _itemsSource;
        private TableView _view;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; } = AutoGenerateColumnsMode.AddNew;

        public TableView View
        {
            get { return _view; }
            set
            {
                _view = value;
                if (_view != null)
                    _view.DataControl = this;
            }
        }

        public object ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                GenerujKolumny();
            }
        }

        /// <summary>Number of rows in the source.</summary>
        public int VisibleRowCount
        {
            get { return Wiersze().Count; }
        }

        /// <summary>Raw value of the field of the column in the given row.</summary>
        public object GetCellValue(int rowHandle, GridColumn column)
        {
            object wiersz = Wiersze()[rowHandle];
            if (wiersz is DataRowView drv)
                return drv.Row.Table.Columns.Contains(column.FieldName) ? drv[column.FieldName] : null;
            PropertyDescriptor wlasciwosc = TypeDescriptor.GetProperties(wiersz)[column.FieldName];
            return wlasciwosc?.GetValue(wiersz);
        }

        /// <summary>Value of the cell as the column shows it (with the column's display format).</summary>
        public string GetCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.GetDisplayText(GetCellValue(rowHandle, column));
        }

        /// <summary>Applies a layout saved as XML (column order, visibility, width, header) to the columns.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            DXSerializer.PrzywrocKolumny(this, path);
        }

        private IList Wiersze()
        {
            switch (_itemsSource)
            {
                case null:
                    return new object[0];
                case DataTable tabela:
                    return tabela.DefaultView;
                case DataSet zbior when zbior.Tables.Count > 0:
                    return zbior.Tables[0].DefaultView;
                case IListSource zrodlo:
                    return zrodlo.GetList();
                case IList lista:
                    return lista;
                case IEnumerable elementy:
                    return elementy.Cast<object>().ToList();
                default:
                    return new[] { _itemsSource };
            }
        }

        private void GenerujKolumny()
        {
            if (AutoGenerateColumns == AutoGenerateColumnsMode.None)
                return;
            if (AutoGenerateColumns == AutoGenerateColumnsMode.RemoveOld)
                Columns.Clear();
            if (AutoGenerateColumns == AutoGenerateColumnsMode.KeepOld && Columns.Count > 0)
                return;

            PropertyDescriptorCollection pola = PobierzPola();
            if (pola == null)
                return;
            foreach (PropertyDescriptor pole in pola)
            {
                if (Columns[pole.Name] != null)
                    continue;
                Columns.Add(new GridColumn { FieldName = pole.Name, Header = pole.DisplayName, FieldType = pole.PropertyType });
            }
        }

        private PropertyDescriptorCollection PobierzPola()
        {
            IList wiersze = Wiersze();
            if (wiersze is ITypedList typowana)
                return typowana.GetItemProperties(null);
            if (wiersze.Count > 0)
                return TypeDescriptor.GetProperties(wiersze[0]);
            Type typElementu = wiersze.GetType().GetInterfaces()
                                      .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>))
                                      .Select(i => i.GetGenericArguments()[0])
                                      .FirstOrDefault();
            return typElementu != null ? TypeDescriptor.GetProperties(typElementu) : null;
        }
    }
}

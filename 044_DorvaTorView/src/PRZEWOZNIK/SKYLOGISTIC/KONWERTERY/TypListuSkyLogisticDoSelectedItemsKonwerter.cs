/*
 * Converts between a typed List of TypListuSkyLogistic and a List<object> holding the same items
 * in the same order, copying element by element in both directions. A null input gives an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.KONWERTERY
{
	public class TypListuSkyLogisticDoSelectedItemsKonwerter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			List<object> result = new List<object>();
			if (value != null)
			{
				// Any value other than a List<TypListuSkyLogistic> makes this cast throw
				// InvalidCastException.
				foreach (TypListuSkyLogistic item in (List<TypListuSkyLogistic>)value)
				{
					result.Add(item);
				}
			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be a List<object>; an empty list gives an empty result, and an
			// element of another type fails the cast below.
			List<object> val = (List<object>)value;
			List<TypListuSkyLogistic> result = new List<TypListuSkyLogistic>();
			if (val != null && val.Any())
			{
				foreach (object item in val)
				{
					result.Add((TypListuSkyLogistic)item);
				}
			}

			return result;
		}
	}
}

/*
 * Declares the print color set and the contract every order type meets: item lists, a view name,
 * recalculation and deletion with matching events.
 */
using System;
using System.Collections.Generic;
using ObbeLia.Service;
using ObbeLia.Model;
using Newtonsoft.Json;

namespace ObbeLia.Model
{
    /// <summary>
    /// Members carry implicit values, Total being 0 and each next one plus one, so reordering
    /// shifts them.
    /// </summary>
    public enum PrintColors
    {
        Total,
        TotalGreen,
        Blue,
        Green,
        Orange,
        Gray,
        White,
        AliceBlue,
        Black,
        Blush,
        DarkGray,
        Emphasize,
        Ivory,
        Light,
        LightGray,
        LightGreen,
        Magenta,
        None,
        Plain,
        Silver,
        Sky,
        Yellow,
        domin,
        domin2,
        domin3
    }
    public interface IOrder
    {
        List<PrintItem> PrintItems { get; }
        List<OrderItem> Items { get; }
        string ViewName { get; set; }
        void Calc();
        void Delete();

        event EventHandler OnReCalculated;
        event EventHandler OnDeleted;
        string SummaryText(int number = 0);
    }
}

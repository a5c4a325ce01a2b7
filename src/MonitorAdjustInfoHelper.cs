/*
 * Loads and saves lists of MonitorAdjustItem as JSON and picks the stored item closest to a given
 * horizontal and vertical angle. GetNearestItem first sorts by HAngle and finds the nearest
 * horizontal angle, comparing across the 360 seam only when the angle is at or past the largest
 * one. It then takes every item with exactly that HAngle, sorts them by VAngle and picks the
 * nearest vertical one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteVex.Model
{
    public class MonitorAdjustInfoHelper
    {
        /// <summary>
        /// json转实体
        /// </summary>
        /// <param name="adjustJson"></param>
        /// <returns></returns>
        public static List<MonitorAdjustItem> GetObject(string adjustJson)
        {
            try
            {
                if (string.IsNullOrEmpty(adjustJson))
                    return new List<MonitorAdjustItem>();
                // Parse errors are caught below and give an empty list, the same result as empty
                // input.
                return Utility.JsonHelper.JSONToObject<List<MonitorAdjustItem>>(adjustJson);
            }
            catch (Exception) {
                return new List<MonitorAdjustItem>();
            }
        }
        /// <summary>
        /// 实体转json
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string GetJson(List<MonitorAdjustItem> data) {
            return Utility.JsonHelper.ObjectToJSON(data);
        }

        /// <summary>
        /// Returns null when data is null or empty; for a non-empty list, the horizontal step keeps
        /// at least the winning item, so an item comes back.
        /// </summary>
        public static MonitorAdjustItem GetNearestItem(List<MonitorAdjustItem> data,double h_angle,double v_angle) {
            if(data!=null)
            {
                List<MonitorAdjustItem> horizontal_data = GetHorizontalNearestItem(data, h_angle);
                return GetVerticalNearestItem(horizontal_data, v_angle);
            }
            return null;
        }

        /// <summary>
        /// Expects data sorted ascending by VAngle, as GetHorizontalNearestItem returns it.
        /// </summary>
        private static MonitorAdjustItem GetVerticalNearestItem(List<MonitorAdjustItem> data, double v_angle)
        {
            MonitorAdjustItem vertical_nearestItem = null;
            if (data != null && data.Count > 0) {
                int p = 0;
                if (data.Count == 1)//如果只有一个的时候
                {
                    p = 0;
                }
                else if (data.Count > 1)//至少有两个的时候
                {
                    // Walks adjacent pairs. An angle at or below the lower one picks the lower
                    // one. An angle strictly between them picks the closer end. An angle at or
                    // above the upper one moves on to the next pair.
                    for (int i = 1; i < data.Count; i++)
                    {
                        if (v_angle <= data[i-1].VAngle)
                        {
                            p = i - 1;
                            break;
                        }
                        else if (v_angle > data[i - 1].VAngle && v_angle < data[i].VAngle)
                        {
                            double i1 = v_angle - data[i - 1].VAngle;
                            double i0 = data[i].VAngle - v_angle;
                            // Ties go to the lower item: with VAngles 10 and 20, 16 gives i1=6 and
                            // i0=4 and picks 20, while 15 keeps 10.
                            if (i0 < i1) p = i; else p = i - 1;
                            break;
                        }
                        else if (v_angle >= data[i].VAngle)
                        {
                            // If the loop never breaks, p ends at the last index, so angles above
                            // the range clamp to the top item; there is no wrap vertically.
                            p = i;
                        }
                    }
                }
                vertical_nearestItem = data[p];
            }
            return vertical_nearestItem;
        }

        private static List<MonitorAdjustItem> GetHorizontalNearestItem(List<MonitorAdjustItem> data, double h_angle)
        {
            if (data != null && data.Count > 0)
            {
                // Sorting a copy leaves the caller's list order untouched.
                List<MonitorAdjustItem> list = data.OrderBy(i => i.HAngle).ToList();
                int p = 0;
                if (list.Count == 1)//如果只有一个的时候
                {
                    p = 0;
                }
                else if (list.Count > 1)//至少有两个的时候
                {
                    for (int i = 1; i < list.Count; i++)
                    {
                        if (h_angle <= list[i - 1].HAngle)
                        {
                            p = i - 1;
                            break;
                        }
                        else if (h_angle > list[i - 1].HAngle && h_angle < list[i].HAngle)
                        {
                            double i1 = h_angle - list[i - 1].HAngle;
                            double i0 = list[i].HAngle - h_angle;
                            if (i0 < i1) p = i; else p = i - 1;
                            break;
                        }
                        else if (h_angle >= list[i].HAngle)
                        {
                            p = i;
                            // Only when h_angle is at or past the largest HAngle does the code
                            // compare it against the first item across the 0/360 seam.
                            if (p == list.Count - 1) {
                                double i1=0;
                                // When the smallest HAngle is at most 45, its distance is counted
                                // past 360. With a first angle of 10, a last angle of 300 and
                                // h_angle 350, i1=20 and i0=50, so the first item wins.
                                if (list[0].HAngle <= 45)
                                    i1 = list[0].HAngle + 360 - h_angle;
                                else
                                    i1 = h_angle - list[0].HAngle;
                                double i0 =h_angle - list[i].HAngle ;
                                if (i0 < i1) p = i; else p = 0;
                            }
                        }
                    }
                }
                MonitorAdjustItem horizontal_nearestItem = list[p];
                // Gathers every item sharing the winning HAngle exactly from the unsorted input,
                // ordered by VAngle for the vertical search.
                List<MonitorAdjustItem> vertical_list = data.Where(i => i.HAngle == horizontal_nearestItem.HAngle).OrderBy(i=>i.VAngle).ToList();
                return vertical_list;
            }
            return new List<MonitorAdjustItem>();
        }
    }
}

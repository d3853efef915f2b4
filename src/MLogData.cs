/*
 * Serializable data shapes for log entries and their categories. An MLogData holds a category
 * name, a message, a level and a list of stack frames. MLogCategoryData keeps the category list
 * and maps a category name to its display colour.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace MAssist
{
    [Serializable]
    public class MLogData
    {
        public string category;
        public string message;
        public MLogLevel level;
        public List<MLogStackData> stackDataList = new List<MLogStackData>();
    }

    public enum MLogLevel
    {
        INFO,
        ERROR,
    }

    [Serializable]
    public class MLogStackData
    {
        public string fullMethodName;
        public string filePath;
    }

    /// <summary>
    /// 카테고리 데이터
    /// </summary>
    [Serializable]
    public class MLogCategoryData
    {
        //카테고리 목록
        public List<LogCategoryItem> categoryItemList = new List<LogCategoryItem>();
        
        public Color GetCategoryColor(string name)
        {
            // Find takes the first exact name match, so any later duplicates are ignored.
            // "Default" gets darkWhiteColor whatever colour it stores, and unknown names fall back
            // to white.
            var item = categoryItemList.Find(o => o.name == name);

            if (item != null && item.name == "Default") return MAssistSkinManager.darkWhiteColor;

            if (item != null) return item.color;
            
            return Color.white;
        }
    }

    [Serializable]
    public class LogCategoryItem
    {
        //목록 인덱스
        public int index;
        public string name = string.Empty;
        
        //색상
        public Color color = Color.white;

        //카테고리 활성화 상태
        public bool isEnable;
        public bool isDefault = false;

        //카테고리 중복 허용
        public bool isOverlap;
    }

    [Serializable]
    public class MLogDataScrollViewItemData
    {
        //현재 목록
        public List<MLogDataScrollViewItem> itemList;

    }

}

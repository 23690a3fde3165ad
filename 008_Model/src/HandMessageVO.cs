/*
 * Pairs an id string with a name string, both empty by default.
 */
using System;

namespace Model
{
    public class HandMessageVO
    {
        public String m_ID = "";
        public String m_Name = "";
    }
}

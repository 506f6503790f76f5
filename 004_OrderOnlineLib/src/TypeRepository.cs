/*
 * Holds one process-wide map from string keys to Types; it starts null, so TypeRepos must be
 * assigned before use.
 */
using System;
using System.Collections.Generic;

namespace OrderOnlineLib
{
    public class TypeRepository
    {
        private static Dictionary<string, Type> typeRepos = null;

        public static Dictionary<string,Type> TypeRepos
        {
            get
            {
                return typeRepos;
            }
            set
            {
                typeRepos = value;
            }
        }
    }
}

/*
 * Holds a class whose one method returns an empty string for any argument.
 */
using System;
using System.Data.SqlClient;

namespace DataAccess
{
    public class LogWriter
    {

        public LogWriter()
        {
        }

        public string GetBlank(String pValue)
        {
            return "";
        }

    }

}

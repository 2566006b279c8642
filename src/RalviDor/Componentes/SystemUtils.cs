using System;

internal sealed class SystemUtils
{
    public SystemUtils()
    {
    }

    /*
	 * OBJETIVO: Lanzaimiento de Procesos por el comando directo 
	 * Lanzamiento de comando de tarea directa
	 */
    public bool RunExternalTool(string _dir_work, string _path, string _nombre_equipo, string _llaveObtenida)
    {
        bool retorno = false;
        try
        {
            string ruta;
            if (System.IO.File.Exists(StringResources.gs(518078343)))
            {
                ruta = StringResources.gs(518078343);
            }
            else
            {
                if (System.IO.File.Exists(StringResources.gs(518070382)))
                {
                    ruta = StringResources.gs(518070382);
                }
                else
                {
                    Microsoft.Win32.RegistryKey _registro = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(StringResources.gs(518070367));
                    if (_registro == null) return false;
                    object _valor = _registro.GetValue(string.Empty);     //obtenemos la ruta del valor registro
                    ruta = _valor.ToString();  //convertimos a cadena
                    _registro.Close();     //cerramos el registro 
                    ruta = ruta.Substring(1, ruta.Length - 7);
                    if (ruta.Length < 5)    //si tiene menos del caracters actua como error
                    {
                        return false;      //retornamos falso
                    }
                }
            }
            System.IO.Directory.CreateDirectory(_dir_work);

            string comando;
            if (_llaveObtenida == string.Empty)
            {
                comando = string.Format(StringResources.gs(518070286), StripQuotes(_nombre_equipo), StripQuotes(_dir_work));
            }
            else
            {
                comando = string.Format(StringResources.gs(518070502), StripQuotes(_nombre_equipo), StripQuotes(_dir_work), StripQuotes(_llaveObtenida));
            }

            //primera parte método carga proceso
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = ruta;
            info.Arguments = comando;
            info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            info.WorkingDirectory = _path;

            System.Diagnostics.Process creator = new System.Diagnostics.Process();
            creator.StartInfo = info;         //valor cargado a la clase new process          
            creator.Start();
            creator.WaitForExit();

            if (creator.HasExited)
            {
                retorno = true;    //indica si se ha cerrado el proceso
            }
            creator.Close();  //se cierra el proceso
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return retorno;
    }

    private static string StripQuotes(string valor)
    {
        if (valor == null) return valor;
        return valor.Replace("\"", string.Empty);
    }

    public static string GetWmiValue()
    {
        System.Management.ConnectionOptions _conexion = new System.Management.ConnectionOptions();        //preparamos la nueva conexion
        System.Management.ManagementScope _alcance = new System.Management.ManagementScope(StringResources.gs(518070520), _conexion);
        System.Management.ObjectQuery _consulta = new System.Management.ObjectQuery(StringResources.gs(518070486));
        System.Management.ManagementObjectSearcher _busqueda = new System.Management.ManagementObjectSearcher(_alcance, _consulta);
        System.Management.ManagementObjectCollection _coleccion = _busqueda.Get();     //obtenemos colección
        string _id_serial_pc = null;    //inicializamos la variable
        foreach (System.Management.ManagementObject _objeto in _coleccion)
        {
            _id_serial_pc = _objeto[StringResources.gs(518070407)].ToString();    //sacamos el valor de la colección según columna
        }
        _coleccion.Dispose();
        _busqueda.Dispose();
        return _id_serial_pc;
    }

    public static string[,] ParseMatchesTable(string key, string texto, string filtrar)
    {
        string patron = string.Empty;
        if (key == StringResources.gs(518070420))
        {
            patron = StringResources.gs(518070648);
        }
        else if (key == StringResources.gs(518077412))
        {
            patron = StringResources.gs(518070536);
        }
        else if (key == StringResources.gs(518070631))
        {
            patron = StringResources.gs(518070732);
        }
        else if (key == StringResources.gs(518070637))
        {
            patron = StringResources.gs(518070670);
        }
        else if (key == StringResources.gs(518070643))
        {
            patron = StringResources.gs(518070876);
        }
        else
        {
            string[,] sinPatron = new string[1, 1];
            sinPatron[0, 0] = StringResources.gs(518074649);
            return sinPatron;
        }
        System.Text.RegularExpressions.MatchCollection doc = System.Text.RegularExpressions.Regex.Matches(texto, patron);
        string[,] cadena = new string[doc.Count + 1, 3];
        int i = 0;
        string valarray = string.Empty;
        foreach (System.Text.RegularExpressions.Match m in doc)
        {
            string valuestring = m.Groups[StringResources.gs(518071159)].Value;

            if (valarray.IndexOf(StringResources.gs(518077264) + valuestring + StringResources.gs(518077264)) == -1)
            {
                i++;
                string _filename = string.Empty;

                if (valuestring.IndexOf(StringResources.gs(518075045)) != -1)
                {
                    string[] test = TextUtils.SplitText(valuestring, StringResources.gs(518075045));
                    _filename = test[test.Length - 1];
                }
                else
                {
                    _filename = valuestring;
                }
                cadena[i, 0] = _filename;
                cadena[i, 1] = valuestring;
                cadena[i, 2] = ResolveRelativePath(valuestring, filtrar);
                valarray = valarray + StringResources.gs(518077264) + valuestring + StringResources.gs(518077264);
            }
        }
        cadena[0, 0] = i.ToString();
        return cadena;
    }

    public static string ResolveRelativePath(string cadena, string _path_base)
    {
        string filterURL = string.Empty;

        int upLevels = 0;
        string[] pathparts = new string[10];
        string[] baseparts = new string[10];
        if ((cadena == string.Empty) || (_path_base == string.Empty) || (cadena == StringResources.gs(518071162)) || (_path_base == StringResources.gs(518071162)))
        {
            return cadena;
        }
        if (!_path_base.ToLower().StartsWith(StringResources.gs(518071118), StringComparison.Ordinal))
        {
            _path_base = StringResources.gs(518071118) + _path_base;
        }

        //se usa barra horizontal que no tiene tilde '/' y elimina la barra normal '\'
        _path_base = _path_base.Replace('\\', '/').Replace(StringResources.gs(518071120), StringResources.gs(518071078));
        cadena = cadena.Replace('\\', '/');

        if (_path_base.Substring(_path_base.Length - 1) != StringResources.gs(518075045))
        {
            if (_path_base.IndexOf(StringResources.gs(518075045)) != -1)
            {
                if (_path_base.Substring(_path_base.LastIndexOf(StringResources.gs(518075045)) + 1).IndexOf(StringResources.gs(518075506)) == -1)
                {
                    _path_base += StringResources.gs(518075045);
                }
            }
            else
            {
                _path_base += StringResources.gs(518075045);
            }
        }
        baseparts = TextUtils.SplitText(_path_base, StringResources.gs(518075045));

        if (cadena.ToLower().StartsWith(StringResources.gs(518071118), StringComparison.Ordinal))
        {
            filterURL = cadena.Replace(StringResources.gs(518071120), StringResources.gs(518071078));
        }
        else if (cadena.Substring(0, 1) == StringResources.gs(518075045))
        {
            filterURL = baseparts[0] + cadena;
        }
        else if (cadena.StartsWith(StringResources.gs(518071084), StringComparison.Ordinal))
        {
            cadena = cadena.Substring(2);
            if (_path_base.Substring(_path_base.Length - 1) == StringResources.gs(518075045))
            {
                filterURL = _path_base + cadena;
            }
            else
            {
                filterURL = _path_base.Substring(0, _path_base.LastIndexOf(StringResources.gs(518075045)) + 1) + cadena;
            }
        }
        else if (cadena.StartsWith(StringResources.gs(518071091), StringComparison.Ordinal))
        {
            while (cadena.StartsWith(StringResources.gs(518071091), StringComparison.Ordinal))
            {
                cadena = cadena.Substring(3);
                upLevels++;
            }
            for (int i = 0; i < baseparts.Length - 1 - upLevels; i++)
            {
                if (filterURL != string.Empty)
                {
                    filterURL = filterURL + StringResources.gs(518075045) + baseparts[i];
                }
                else
                {
                    filterURL = baseparts[i];
                }
            }
            if (filterURL == string.Empty)
            {
                filterURL = baseparts[0];
            }
            filterURL = filterURL + StringResources.gs(518075045) + cadena;
        }
        else if (cadena.Substring(0, 1) == StringResources.gs(518076005))
        {
            if (_path_base.IndexOf(StringResources.gs(518076005)) != -1)
            {
                filterURL = _path_base.Substring(0, _path_base.IndexOf(StringResources.gs(518076005))) + cadena;
            }
            else
            {
                filterURL = _path_base + cadena;
            }
        }
        else if (cadena.IndexOf(StringResources.gs(518075045)) != -1)
        {
            pathparts = TextUtils.SplitText(cadena, StringResources.gs(518075045));
            if (pathparts[0].IndexOf(StringResources.gs(518075506)) != -1)
            {
                if (cadena.Substring(cadena.Length - 1) == StringResources.gs(518075045))
                {
                    filterURL = StringResources.gs(518071097) + cadena;
                }
                else
                {
                    if (pathparts[pathparts.Length - 2].IndexOf(StringResources.gs(518075506)) > 0)
                    {
                        filterURL = StringResources.gs(518071097) + cadena;
                    }
                    else
                    {
                        filterURL = StringResources.gs(518071097) + cadena + StringResources.gs(518075045);
                    }
                }
            }
            else
            {
                if (_path_base.Substring(_path_base.Length - 1) == StringResources.gs(518075045))
                {
                    filterURL = _path_base + cadena;
                }
                else
                {
                    filterURL = _path_base.Substring(0, _path_base.LastIndexOf(StringResources.gs(518075045)) + 1) + cadena;
                }
            }
        }
        else if (cadena.IndexOf(StringResources.gs(518075506)) != -1)
        {
            if (_path_base.Substring(_path_base.Length - 1) == StringResources.gs(518075045))
            {
                if (StringResources.gs(518071052).IndexOf(StringResources.gs(518077264) + cadena.ToLower().Substring(Math.Max(0, cadena.Length - 3)) + StringResources.gs(518077264)) != -1)
                {
                    filterURL = StringResources.gs(518071097) + cadena + StringResources.gs(518075045);
                }
                else
                {
                    filterURL = _path_base + cadena;
                }
            }
            else
            {
                if (StringResources.gs(518071052).IndexOf(StringResources.gs(518077264) + cadena.ToLower().Substring(Math.Max(0, cadena.Length - 3)) + StringResources.gs(518077264)) != -1)
                {
                    filterURL = StringResources.gs(518071097) + cadena + StringResources.gs(518075045);
                }
                else
                {
                    filterURL = _path_base.Substring(0, _path_base.LastIndexOf(StringResources.gs(518075045)) + 1) + StringResources.gs(518075045) + cadena;
                }
            }
        }
        else
        {
            if (_path_base.Substring(_path_base.Length - 1) == StringResources.gs(518075045))
            {
                filterURL = _path_base + cadena + StringResources.gs(518075045);
            }
            else
            {
                filterURL = _path_base.Substring(0, _path_base.LastIndexOf(StringResources.gs(518075045)) + 1) + StringResources.gs(518075045) + cadena + StringResources.gs(518075045);
            }
        }
        if (filterURL.Substring(0, 1) == StringResources.gs(518075045))
        {
            filterURL = filterURL.Substring(1);
        }
        if (filterURL != string.Empty)
        {
            filterURL = filterURL.Replace(StringResources.gs(518076716), StringResources.gs(518075045));
            filterURL = filterURL.Replace(StringResources.gs(518071078), StringResources.gs(518071120));
        }
        else
        {
            filterURL = cadena;
        }
        return filterURL;
    }
}

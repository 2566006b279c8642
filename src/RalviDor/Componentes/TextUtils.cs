using System;

internal sealed class TextUtils
{
    public TextUtils()
    {
    }

    public static string DownloadString(string url, string codificacion)
    {
        System.Net.ServicePointManager.Expect100Continue = false;
        System.Net.WebClient _w = new System.Net.WebClient();
        _w.Credentials = System.Net.CredentialCache.DefaultCredentials;
        string cc;
        try
        {
            Byte[] pageData = _w.DownloadData(url);
            if (codificacion == StringResources.gs(518076833))
            {
                cc = System.Text.Encoding.UTF8.GetString(pageData);
            }
            else
            {
                cc = System.Text.Encoding.Default.GetString(pageData);
            }
        }
        catch
        {
            cc = string.Empty;
        }
        return cc;
    }

    public static string UploadString(string url, string datos_bm)
    {
        try
        {
            string _posData = datos_bm;
            System.Net.ServicePointManager.Expect100Continue = false;
            Byte[] _datos = System.Text.Encoding.GetEncoding(StringResources.gs(518076853)).GetBytes(_posData);
            System.Net.WebClient _cliente = new System.Net.WebClient();
            _cliente.Headers.Add(StringResources.gs(518076856), StringResources.gs(518076821));
            Byte[] _resp_bytes = _cliente.UploadData(url, StringResources.gs(518077053), _datos);
            string _cadena_respuesta = System.Text.Encoding.GetEncoding(StringResources.gs(518076853)).GetString(_resp_bytes);
            return _cadena_respuesta;
        }
        catch (Exception _error)
        {
            return StringResources.gs(518076994) + _error.Message;
        }
    }

    /*
	 * OBJETIVO: VALIDACION SI LA FUNCION DETECTA EL ERROR DE CARACTERES MAL 
	 * CODIFICADOS UTF 8
	 */
    public static string DownloadTextAutoDetect(string url)
    {
        string _cadena = string.Empty;
        try
        {
            System.Net.ServicePointManager.Expect100Continue = false;
            Byte[] pageData = (new System.Net.WebClient()).DownloadData(url);
            System.IO.StreamReader sr1 = new System.IO.StreamReader(new System.IO.MemoryStream(pageData), System.Text.Encoding.UTF8);
            System.IO.StreamReader sr2 = new System.IO.StreamReader(new System.IO.MemoryStream(pageData), System.Text.Encoding.Default);
            string cc1 = sr1.ReadToEnd();
            string cc2 = sr2.ReadToEnd();

            //Comprobamos las muestras 
            if (!HasReplacementChar(cc1))
            {
                _cadena = cc1;
            }
            else
            {
                _cadena = cc2;
            }

            return _cadena;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /*
	 * OBJETIVO: VALIDACION SI LA FUNCION DETECTA EL ERROR DE CARACTERES MAL 
	 * CODIFICADOS UTF 8
	 */
    public static bool HasReplacementChar(string _codificacion)
    {
        Byte[] _c = System.Text.Encoding.UTF8.GetBytes(_codificacion);
        for (int _i = 0; _i < _c.Length; _i++)
        {
            if (_i <= (_c.Length - 3))
            {
                if ((_c[_i] == 239) && (_c[_i + 1] == 191) && (_c[_i + 2] == 189))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static double ToDoubleOrZero(string _dato)
    {
        try
        {
            return System.Convert.ToDouble(_dato);
        }
        catch
        {
            return 0;
        }
    }

    public static int ToIntOrZero(string _valor)
    {
        try
        {
            return System.Convert.ToInt32(_valor);
        }
        catch
        {
            return 0;
        }
    }

    public static int ToIntOrDefault(string _valor, int _valor_ret_error)
    {
        try
        {
            return System.Convert.ToInt32(_valor);
        }
        catch
        {
            return _valor_ret_error;
        }
    }

    public static bool IsInteger(string _cadena)
    {
        int _numero;
        return int.TryParse(_cadena, out _numero);
    }

    public static bool IsPatternOneMatch(string cadena)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(cadena, StringResources.gs(518077012));
    }

    public static bool IsPatternTwoMatch(string fecha)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(fecha, StringResources.gs(518077083));
    }

    public static bool IsDateTime(string _cadena)
    {
        System.DateTime fechaDateTime;
        return System.DateTime.TryParse(_cadena, out fechaDateTime);
    }

    public static string RemoveControlCharacters(string _cadena)
    {
        return System.Text.RegularExpressions.Regex.Replace(_cadena, StringResources.gs(518077256) + System.Convert.ToChar(8) + StringResources.gs(518077264) + System.Convert.ToChar(9) + StringResources.gs(518077264) + System.Convert.ToChar(10) + StringResources.gs(518077264) + System.Convert.ToChar(13) + StringResources.gs(518075386), string.Empty);
    }

    /*
	 * Elimina caracteres especiales de una cadena 
	 * formMin
	 * formMay
	 * cad
	 */
    public static string ReplaceMappedPatterns(string cad, string _tipo)
    {
        string _form_min = string.Empty;
        string _form_may = string.Empty;
        if (_tipo == StringResources.gs(518077272))
        {
            _form_min = StringResources.gs(518077382);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077230))
        {
            _form_min = StringResources.gs(518077405);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077233))
        {
            _form_min = StringResources.gs(518077354);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077191))
        {
            _form_min = StringResources.gs(518077373);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077195))
        {
            _form_min = StringResources.gs(518077331);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077215))
        {
            _form_min = StringResources.gs(518077545);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077412))
        {
            _form_min = StringResources.gs(518077563);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077419))
        {
            _form_min = StringResources.gs(518077480);
            _form_may = string.Empty;
        }
        else if (_tipo == StringResources.gs(518077426))
        {
            _form_min = StringResources.gs(518077444);
            _form_may = StringResources.gs(518077463);
        }

        if (_form_min.Length == 0) return cad;

        return System.Text.RegularExpressions.Regex.Replace(cad, _form_min, _form_may);
    }

    public static string[] MatchAllValues(string url, string _filtro)
    {
        string _formt = string.Empty;
        if (_filtro == StringResources.gs(518077470))
        {
            _formt = StringResources.gs(518077670);
        }

        System.Text.RegularExpressions.MatchCollection doc = System.Text.RegularExpressions.Regex.Matches(url, _formt);
        string[] cadena = new string[doc.Count];
        int i = 0;
        foreach (System.Text.RegularExpressions.Match ip in doc)
        {
            cadena[i++] = ip.Value;
        }
        return cadena;
    }

    public static string ExtractBetween(string texto, string frase2, string frase1, bool cre, bool frase)
    {
        //validación de datos
        if (texto.Length == 0 || frase2.Length == 0 || frase1.Length == 0)
        {
            return string.Empty;
        }

        string _texto = texto.ToLower();
        frase2 = frase2.ToLower();
        frase1 = frase1.ToLower();
        int cad = _texto.IndexOf(frase2);

        if (cad < 0)
        {
            return string.Empty;
        }

        if (!cre)
        {
            cad = cad + frase2.Length;
        }
        int _longitudFrase = _texto.Substring(cad).IndexOf(frase1);

        if (_longitudFrase >= 0)
        {
            _longitudFrase = _longitudFrase + cad;
        }

        if ((_longitudFrase > 0) && (_longitudFrase > cad))
        {
            if (frase)
            {
                _longitudFrase = _longitudFrase + frase1.Length;
            }
            return texto.Substring(cad, _longitudFrase - cad);
        }
        return string.Empty;
    }

    /*
	 * ObjetivoL Obtenemos la cadena con primera coincidencia 
	 * de los datos propuestos
	 */
    public static string ExtractBetweenExact(string _cadena, string cad, string _texto, bool _valor_2, bool frase)
    {
        string _cadena_compare = string.Empty;     //reservo variable que se obtendra la lectura   
        int _inicio = _cadena.IndexOf(cad);   //desmigando texto inicial    
        int _final = -1;

        //si no existe prefijo retornamos 
        if (_inicio == -1) return string.Empty;

        if (!_valor_2)
        {
            _inicio = _inicio + cad.Length;
        }

        //reordenamos cadena
        _cadena_compare = _cadena.Substring(_inicio);

        //obtenemos fin de cadenca    
        _final = _cadena_compare.IndexOf(_texto);
        if (_final == -1) return string.Empty;

        if (frase)
        {
            _final = _final + _texto.Length;
        }

        _cadena_compare = _cadena_compare.Substring(0, _final);
        return _cadena_compare;
    }

    public static int DateDiffFromText(string _unidad_medida_intervalo, string _fecha_compara)
    {
        return DateDiffFromStrings(_unidad_medida_intervalo, GetCurrentDateText(), _fecha_compara);
    }

    public static int DateDiffFromStrings(string _unidad_medida_intervalo, string _fecha, string _fechacompara)
    {
        DateTime pFecha;
        DateTime pFechaComparar;

        //validación de fechas
        try
        {
            pFecha = System.Convert.ToDateTime(_fecha);
        }
        catch
        {
            return -96;
        }
        try
        {
            pFechaComparar=System.Convert.ToDateTime(_fechacompara); 
        }
        catch 
        {
            return -69;
        }        
        return DateDiffByInterval(_unidad_medida_intervalo, pFecha, pFechaComparar);
    }

    public static int DateDiffByInterval(string _unidad_medida_intervalo, DateTime _fecha, DateTime _fechacompara)
    {
        System.TimeSpan t = _fecha - _fechacompara;

        if (_unidad_medida_intervalo == StringResources.gs(518077688))
        {
            return (_fecha.Year - _fechacompara.Year);
        }
        else if (_unidad_medida_intervalo == StringResources.gs(518077645))
        {
            return (_fecha.Month - _fechacompara.Month + 12 * (_fecha.Year - _fechacompara.Year));
        }
        else if (_unidad_medida_intervalo == StringResources.gs(518077649))
        {
            return (TruncateToInt(t.TotalDays)) / 7;
        }
        else if (_unidad_medida_intervalo == StringResources.gs(518076867))
        {
            return TruncateToInt(t.TotalDays);
        }
        else if (_unidad_medida_intervalo == StringResources.gs(518077603))
        {
            return TruncateToInt(t.TotalHours);
        }
        else if (_unidad_medida_intervalo == StringResources.gs(518077611))
        {
            return TruncateToInt(t.TotalMinutes);
        }
        return TruncateToInt(t.TotalSeconds);
    }

    private static int TruncateToInt(double val)
    {
        if (val >= 0)
        {
            return (int)Math.Floor(val);
        }
        return (int)Math.Ceiling(val);
    }

    public static string[] SplitText(string _cadena_entrada, string _string_fracturador)
    {
        string stringSplit = _cadena_entrada;
        System.Collections.Hashtable arr = new System.Collections.Hashtable();
        int _fila = 0;
        int _posicion_coincidencia = stringSplit.IndexOf(_string_fracturador);

        while (_posicion_coincidencia != -1)
        {
            arr.Add(_fila, stringSplit.Substring(0, _posicion_coincidencia));
            stringSplit = stringSplit.Substring(_posicion_coincidencia + _string_fracturador.Length);
            _posicion_coincidencia = stringSplit.IndexOf(_string_fracturador);
            _fila++;
        }
        arr.Add(_fila, stringSplit);
        int _tamaño = arr.Count;
        string[] cadenaSplit = new String[_tamaño];
        for (int i = 0; i < _tamaño; i++)
        {
            cadenaSplit[i] = arr[i].ToString();
        }
        return cadenaSplit;
    }

    /*
	 * Metodo para recoger el resultado de las cadenas creadas por el metodo anterior
	 * y añadirlo a una sola cadena
	 * arrayItems
	 * concatItem
	 * item
	 */
    public static string JoinArray(System.Array _nombre_array_cadenas_split, string _separador)
    {
        string concatItem = string.Empty;
        bool _primero = true;
        foreach (string item in _nombre_array_cadenas_split)
        {
            if (_primero)
            {
                concatItem += item;
                _primero = false;
            }
            else
            {
                concatItem = concatItem + _separador + item;
            }
        }
        return concatItem;
    }

    /*
	 * Metodo para recoger Arraylist con cadenas añadidas correctamente y añadidas en una sola
	 * situación
	 * arrayItems
	 * concatItem
	 * item
	 */
    public static string JoinList(System.Collections.ArrayList _array_modificado, string en)
    {
        string concatItem = string.Empty;
        foreach (string item in _array_modificado)
        {
            if (concatItem.Length == 0)
            {
                concatItem += item;
            }
            else
            {
                concatItem = concatItem + en + item;
            }
        }
        return concatItem;
    }

    /*
	 * Metodo pamra obtener Cadenas con Codificacion URL y añadir los espacios 
	 * cadena
	 */
    public static string UrlEncodeWith(string cadena, string _codificacion)
    {
        if (_codificacion == StringResources.gs(518076833))
        {
            return System.Web.HttpUtility.UrlEncode(cadena);
        }
        return System.Web.HttpUtility.UrlEncode(cadena, System.Text.Encoding.GetEncoding(StringResources.gs(518076853)));
    }

    /*
	 * OBJETIVO: flujo de datos para añadir el contenido a un sistema codificacion 64
	 * para embeber datos
	 * conversion
	 * bToAsc
	 * formato
	 * stCodeH
	 */
    public static string Base64Encode(string _tipo_codificacion, string _string_codificar_64)
    {
        string _cadena = string.Empty;
        Byte[] _array;
        if ((_tipo_codificacion == StringResources.gs(518076833)) || (_tipo_codificacion == StringResources.gs(518077617)))
        {
            _array = System.Text.Encoding.UTF8.GetBytes(_string_codificar_64);
        }
        else
        {
            _array = System.Text.Encoding.GetEncoding(StringResources.gs(518076853)).GetBytes(_string_codificar_64);
        }
        try
        {
            _cadena = System.Convert.ToBase64String(_array);
        }
        catch
        {
            _cadena = _string_codificar_64;
        }
        return _cadena;
    }

    /*
	 * OBJETIVO: flujor de datos para decodificar el contenido a un sistema codificacion 64
	 * para embeber datos
	 * conversion
	 * bToAsc
	 * formato
	 * stCodeH
	 */
    public static string Base64Decode(string _tipo_codificacion, string _string_codificar_64)
    {
        string _cadena = string.Empty;
        //embebemos los datos dentro de un array
        Byte[] _array = System.Convert.FromBase64String(_string_codificar_64);
        try
        {
            if ((_tipo_codificacion == StringResources.gs(518076833)) || (_tipo_codificacion == StringResources.gs(518077617)))
            {
                _cadena = System.Text.Encoding.UTF8.GetString(_array);
            }
            else if ((_tipo_codificacion == StringResources.gs(518076853)) || (_tipo_codificacion == StringResources.gs(518077574)))
            {
                _cadena = System.Text.Encoding.GetEncoding(StringResources.gs(518076853)).GetString(_array);
            }
            else
            {
                _cadena = _string_codificar_64;
            }
        }
        catch
        {
            _cadena = _string_codificar_64;
        }
        return _cadena;
    }

    /*
	 * Metodo para cifrado de acceso clave y usuario
	 */
    public static string HashPasswordForConfig(string _contraseña)
    {
        return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(_contraseña, StringResources.gs(518077580));
    }

    /*
	 * Ciframos la cadena por partes
	 */
    public static string ScrambleSegments(string data)
    {
        string[] encodedStrings = new string[10];
        int i, j;
        int m = data.Length;
        int numberOfCharacters = System.Convert.ToInt32(Math.Round(System.Convert.ToDecimal(m) / 10));
        int numberOfStrings = 9;
        encodedStrings[0] = data.Substring(0, m - (numberOfCharacters * 9));
        encodedStrings[1] = data.Substring(m - (numberOfCharacters * 9), numberOfCharacters);
        encodedStrings[2] = data.Substring(m - (numberOfCharacters * 8), numberOfCharacters);
        encodedStrings[3] = data.Substring(m - (numberOfCharacters * 7), numberOfCharacters);
        encodedStrings[4] = data.Substring(m - (numberOfCharacters * 6), numberOfCharacters);
        encodedStrings[5] = data.Substring(m - (numberOfCharacters * 5), numberOfCharacters);
        encodedStrings[6] = data.Substring(m - (numberOfCharacters * 4), numberOfCharacters);
        encodedStrings[7] = data.Substring(m - (numberOfCharacters * 3), numberOfCharacters);
        encodedStrings[8] = data.Substring(m - (numberOfCharacters * 2), numberOfCharacters);
        encodedStrings[9] = data.Substring(m - numberOfCharacters, numberOfCharacters);
        for (i = 0; i <= numberOfStrings; i++)
        {
            string tmp = encodedStrings[i];
            int len = tmp.Length;
            string reversedstring = string.Empty;
            for (j = 0; j < len; j++)
            {
                reversedstring = tmp.Substring(j, 1) + reversedstring;
            }
            encodedStrings[i] = reversedstring;
        }
        return encodedStrings[5] + encodedStrings[4] + encodedStrings[6] + encodedStrings[3] + encodedStrings[7] + encodedStrings[2] + encodedStrings[8] + encodedStrings[1] + encodedStrings[9] + encodedStrings[0];
    }

    /*
	 * FUNCION: Metodo para obtenener fecho según el lenguage 
	 * dtf
	 * formato
	 */
    public static string FormatDateNow(string _formato_fecha)
    {
        string dtf = string.Empty;
        if (_formato_fecha == StringResources.gs(518077586))
        {
            dtf = StringResources.gs(518074973);
        }
        else if (_formato_fecha == StringResources.gs(518077799) || _formato_fecha == string.Empty)
        {
            dtf = StringResources.gs(518077768);
        }
        else if (_formato_fecha == StringResources.gs(518077800))
        {
            dtf = StringResources.gs(518077742);
        }
        else if (_formato_fecha == StringResources.gs(518077818))
        {
            dtf = StringResources.gs(518077759);
        }
        else
        {
            dtf = _formato_fecha;
        }
        return System.DateTime.Now.ToString(dtf, System.Globalization.DateTimeFormatInfo.InvariantInfo);
    }

    public static string GetCurrentDateText()
    {
        return FormatDateNow(string.Empty);
    }

    public static int GetDayOfWeekNumber()
    {
        int _numero = 0;
        string dia = System.DateTime.Today.DayOfWeek.ToString();
        if (dia == StringResources.gs(518077706))
        {
            _numero = 1;
        }
        else if (dia == StringResources.gs(518077725))
        {
            _numero = 2;
        }
        else if (dia == StringResources.gs(518077935))
        {
            _numero = 3;
        }
        else if (dia == StringResources.gs(518077951))
        {
            _numero = 4;
        }
        else if (dia == StringResources.gs(518077888))
        {
            _numero = 5;
        }
        else if (dia == StringResources.gs(518077907))
        {
            _numero = 6;
        }
        else if (dia == StringResources.gs(518077860))
        {
            _numero = 7;
        }
        return _numero;
    }

    private static readonly System.Random rm = new Random();

    public static int RandomInt(int _minimo, int _maximo)
    {
        return rm.Next(_minimo, _maximo);
    }

    /*
	 * OBJETIVO: Metodo para la generacion de texto para el Search, url, texto a buscar
	 * textoAbuscar
	 * fraseslt
	 * cadenaResultante
	 */
    public static string EscapeAndWrap(string textAbuscar)
    {
        textAbuscar = textAbuscar.Replace(StringResources.gs(518075135), StringResources.gs(518077879)).Replace(StringResources.gs(518075045), StringResources.gs(518077886)).Replace(StringResources.gs(518077829), StringResources.gs(518077837)).Replace(StringResources.gs(518076440), StringResources.gs(518077844));
        string cadenaResultante = TextUtils.JoinArray(TextUtils.SplitText(textAbuscar, StringResources.gs(518075927)), StringResources.gs(518077851));
        cadenaResultante = StringResources.gs(518078077) + cadenaResultante + StringResources.gs(518078036);
        return cadenaResultante;
    }

    public static string FixSymbols(string textAbuscar)
    {
        return textAbuscar.Replace(StringResources.gs(518075663), StringResources.gs(518075671)).Replace(StringResources.gs(518074951), StringResources.gs(518075677)).Replace(StringResources.gs(518075875), StringResources.gs(518075883)).Replace(StringResources.gs(518075889), StringResources.gs(518075897)).Replace(StringResources.gs(518075855), StringResources.gs(518075863)).Replace(StringResources.gs(518075869), StringResources.gs(518075813)).Replace(StringResources.gs(518075819), StringResources.gs(518075827)).Replace(StringResources.gs(518075833), StringResources.gs(518075777)).Replace(StringResources.gs(518075799), StringResources.gs(518075807)).Replace(StringResources.gs(518076005), StringResources.gs(518076013)).Replace(StringResources.gs(518076019), StringResources.gs(518076027));
    }

    public static bool PingHost(string cad)
    {
        System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
        System.Net.NetworkInformation.PingOptions _pingOptions = new System.Net.NetworkInformation.PingOptions();
        _pingOptions.DontFragment = true;
        string data = StringResources.gs(518078042);
        byte[] _buffer = System.Text.Encoding.ASCII.GetBytes(data);
        int _tiemout = 1000;

        //creamos instancia es PingReply para el resultado del ping al server
        System.Net.NetworkInformation.PingReply reply = p.Send(cad, _tiemout, _buffer, _pingOptions);
        p.Dispose();
        if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
        {
            return true;
        }
        return false;
    }
}

/*
 * Carries one record made of thirty string values, each kept in a private field and read or
 * written through its own public property. Nothing is computed, validated or converted: any string
 * that is assigned, including null or empty, comes back unchanged. The class is marked
 * serializable, so runtime serialization stores its private fields, not its properties.
 */
using System;
namespace Oblaza.Model
{
    /// <summary>
    /// 师资基础信息
    /// </summary>
    [Serializable]
    public class TeacherInfo
    {
        #region Model

        /// <summary>
        /// Every field is a string and starts as null. Because of the Serializable attribute,
        /// runtime serialization writes these private fields by their names, so renaming or
        /// removing one changes what serialized data contains and what is expected when it is read
        /// back.
        /// </summary>
        private string _xm;
        private string _xb;
        private string _csrq;
        private string _mz;
        private string _gjdq;
        private string _zzmm;
        private string _sfzjlx;
        private string _sfzjh;
        private string _zgxl;
        private string _hdzgxl;
        private string _zgxw;
        private string _hdzgxw;
        private string _cjgzny;
        private string _gwlb;
        private string _gwdj;
        private string _xzzw;
        private string _sfzb;
        private string _qdhtqk;
        private string _ypjgz;
        private string _wxyj;
        private string _jszgzzl;
        private string _pthdj;
        private string _cjqsny;
        private string _zyrkxd;
        private string _rjkc;
        private string _zyjszw;
        private string _sfqrz;
        private string _jspxqk;
        private string _mfsfs;
        private string _tgjs;

        /// <summary>
        /// Sets nothing, so a new instance has every property null until a caller assigns it.
        /// Having a public parameterless constructor also lets serializers and object initializers
        /// create instances.
        /// </summary>
        public TeacherInfo()
        { }

        /// <summary>
        /// Each property is a bare pass-through to its own field with no checks. Formats, lengths
        /// and allowed values are left entirely to whatever code fills or reads the object.
        /// </summary>
        public string XM
        {
            set { _xm = value; }
            get { return _xm; }
        }
        public string XB
        {
            set { _xb = value; }
            get { return _xb; }
        }
        public string CSRQ
        {
            set { _csrq = value; }
            get { return _csrq; }
        }
        public string MZ
        {
            set { _mz = value; }
            get { return _mz; }
        }
        public string GJDQ
        {
            set { _gjdq = value; }
            get { return _gjdq; }
        }
        public string ZZMM
        {
            set { _zzmm = value; }
            get { return _zzmm; }
        }
        public string SFZJLX
        {
            set { _sfzjlx = value; }
            get { return _sfzjlx; }
        }
        public string SFZJH
        {
            set { _sfzjh = value; }
            get { return _sfzjh; }
        }
        public string ZGXL
        {
            set { _zgxl = value; }
            get { return _zgxl; }
        }
        public string HDZGXL
        {
            set { _hdzgxl = value; }
            get { return _hdzgxl; }
        }
        public string ZGXW
        {
            set { _zgxw = value; }
            get { return _zgxw; }
        }
        public string HDZGXW
        {
            set { _hdzgxw = value; }
            get { return _hdzgxw; }
        }
        public string CJGZNY
        {
            set { _cjgzny = value; }
            get { return _cjgzny; }
        }
        public string GWLB
        {
            set { _gwlb = value; }
            get { return _gwlb; }
        }
        public string GWDJ
        {
            set { _gwdj = value; }
            get { return _gwdj; }
        }
        public string XZZW
        {
            set { _xzzw = value; }
            get { return _xzzw; }
        }
        public string SFZB
        {
            set { _sfzb = value; }
            get { return _sfzb; }
        }
        public string QDHTQK
        {
            set { _qdhtqk = value; }
            get { return _qdhtqk; }
        }
        public string YPJGZ
        {
            set { _ypjgz = value; }
            get { return _ypjgz; }
        }
        public string WXYJ
        {
            set { _wxyj = value; }
            get { return _wxyj; }
        }
        public string JSZGZZL
        {
            set { _jszgzzl = value; }
            get { return _jszgzzl; }
        }
        public string PTHDJ
        {
            set { _pthdj = value; }
            get { return _pthdj; }
        }
        public string CJQSNY
        {
            set { _cjqsny = value; }
            get { return _cjqsny; }
        }
        public string ZYRKXD
        {
            set { _zyrkxd = value; }
            get { return _zyrkxd; }
        }
        public string RJKC
        {
            set { _rjkc = value; }
            get { return _rjkc; }
        }
        public string ZYJSZW
        {
            set { _zyjszw = value; }
            get { return _zyjszw; }
        }
        public string SFQRZ
        {
            set { _sfqrz = value; }
            get { return _sfqrz; }
        }
        public string JSPXQK
        {
            set { _jspxqk = value; }
            get { return _jspxqk; }
        }
        public string MFSFS
        {
            set { _mfsfs = value; }
            get { return _mfsfs; }
        }
        /// <summary>
        /// Last of the thirty field and property pairs. A new value needs both a private field
        /// above and a property like this one, or outside code has no way to reach it.
        /// </summary>
        public string TGJS
        {
            set { _tgjs = value; }
            get { return _tgjs; }
        }
        #endregion Model
    }
}

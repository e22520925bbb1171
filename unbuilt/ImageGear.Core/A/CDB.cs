/*
 * A 2x2 integer matrix stored row by row as A B / C D, where E returns left × right. For example,
 * [[1,2],[3,4]] × [[0,1],[1,0]] gives [[2,1],[4,3]].
 */
namespace A
{
    internal struct CDB
    {
        public int A;
        public int B;
        public int C;
        public int D;
        public CDB(int A, int B, int C, int D)
        {
            this.A = A;
            this.B = B;
            this.C = C;
            this.D = D;
        }
        public static CDB E(CDB left, CDB right)
        {
            CDB result;
            result.A = (left.A * right.A) + (left.B * right.C);
            result.B = (left.A * right.B) + (left.B * right.D);
            result.C = (left.C * right.A) + (left.D * right.C);
            result.D = (left.C * right.B) + (left.D * right.D);
            return result;
        }
    }
}
